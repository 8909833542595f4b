/*
 * Holds the values of one purchase-return line as a plain, mutable object: mostly nullable
 * numbers, some free-form strings, and a table-name string that defaults to
 * "PurchaseReturnMstTrans". Nearly every property stores and returns its value unchanged, with no
 * validation and no link between related values. The exception is the InsertTime and UpdateTime
 * getters. They rearrange a stored slash-separated date, with an optional time part, into
 * dash-separated form with the first and third parts swapped. No call order is required, except
 * that those two timestamps must hold the slash form before they are read.
 */
namespace DBL
{
    using System;
    
    /// <summary>
    /// There is no constructor logic, so a new instance has every numeric and string member null
    /// except the table name, which has its default.
    /// </summary>
    public class PurchaseReturnMstTransProperty
    {
        /// <summary>
        /// Numeric members are nullable doubles, so null means "not set" and stays distinct from an
        /// explicit 0. Identifiers such as this one use the same double type as quantities and
        /// amounts.
        /// </summary>
        private double? _RowID;
        
        private double? _Sales_Id;
        
        private double? _Item_Id;
        
        private double? _Qty;
        
        private double? _Rate;
        
        private double? _Discount;
        
        /// <summary>
        /// Amount is stored as given and is not computed from Qty, Rate or Discount anywhere in
        /// this class, so callers must keep these values consistent themselves.
        /// </summary>
        private double? _Amount;
        
        private double? _Packing_Qty;
        
        private double? _NoOfQty;
        
        /// <summary>
        /// String members start as null rather than empty, so a reader should handle both null and
        /// "" for an unset serial.
        /// </summary>
        private string _SerialNo;
        
        private double? _Unit_Id;
        
        private double? _Breakage;
        
        private double? _GoDown_Id;
        
        private double? _ItemComp_Id;
        
        /// <summary>
        /// The VATTAX and VATAmt pair, and the VATADD pair further down, are independent fields;
        /// setting one never updates the other.
        /// </summary>
        private double? _VATTAX;
        
        private double? _MeterLT;
        
        private string _SerialNo1;
        
        private string _SerialNo2;
        
        private string _SerialNo3;
        
        private double? _VATAmt;
        
        private string _TransChallan_No;
        
        private double? _VATADDTAX;
        
        private double? _VATADDAmt;
        
        private double? _DirectRate;
        
        private double? _Commission;
        
        private string _TransChallan_Date;
        
        private double? _TransChallan_ID;
        
        private double? _Discount2;
        
        /// <summary>
        /// Holds the raw timestamp exactly as assigned; any reformatting happens only in the
        /// InsertTime getter.
        /// </summary>
        private string _InsertTime;
        
        private string _UpdateTime;
        
        private string _InsertComputerName;
        
        private string _UpdateComputerName;
        
        private double? _ItemOrder;
        
        private string _TransBarcode;
        
        /// <summary>
        /// Defaults to "PurchaseReturnMstTrans" for every new instance, and it can be replaced
        /// through the Table_name setter.
        /// </summary>
        private string _Table_name = "PurchaseReturnMstTrans";

        private double? _CubicLength;

        private double? _CubicWidth;

        private double? _CubicHeight;

        private double? _CubicTotal;

        private double? _IGSTTAXPerc;

        private double? _IGSTTAXAmt;

        private double? _UGSTTAXPerc;

        private double? _UGSTTAXAmt;

        private double? _CessTAXPerc;

        private double? _CessTAXAmt;

        private double? _transfer_rowid;

        /// <summary>
        /// Accepts any value, including null or an empty string, and returns it unchanged.
        /// </summary>
        public string Table_name
        {
            get { return _Table_name; }
            set { _Table_name = value; }
        }
        
        public double? RowID
        {
            get
            {
                return this._RowID;
            }
            set
            {
                this._RowID = value;
            }
        }
        
        public double? Sales_Id
        {
            get
            {
                return this._Sales_Id;
            }
            set
            {
                this._Sales_Id = value;
            }
        }
        
        public double? Item_Id
        {
            get
            {
                return this._Item_Id;
            }
            set
            {
                this._Item_Id = value;
            }
        }
        
        public double? Qty
        {
            get
            {
                return this._Qty;
            }
            set
            {
                this._Qty = value;
            }
        }
        
        public double? Rate
        {
            get
            {
                return this._Rate;
            }
            set
            {
                this._Rate = value;
            }
        }
        
        public double? Discount
        {
            get
            {
                return this._Discount;
            }
            set
            {
                this._Discount = value;
            }
        }
        
        public double? Amount
        {
            get
            {
                return this._Amount;
            }
            set
            {
                this._Amount = value;
            }
        }
        
        public double? Packing_Qty
        {
            get
            {
                return this._Packing_Qty;
            }
            set
            {
                this._Packing_Qty = value;
            }
        }
        
        public double? NoOfQty
        {
            get
            {
                return this._NoOfQty;
            }
            set
            {
                this._NoOfQty = value;
            }
        }
        
        public string SerialNo
        {
            get
            {
                return this._SerialNo;
            }
            set
            {
                this._SerialNo = value;
            }
        }
        
        public double? Unit_Id
        {
            get
            {
                return this._Unit_Id;
            }
            set
            {
                this._Unit_Id = value;
            }
        }
        
        public double? Breakage
        {
            get
            {
                return this._Breakage;
            }
            set
            {
                this._Breakage = value;
            }
        }
        
        public double? GoDown_Id
        {
            get
            {
                return this._GoDown_Id;
            }
            set
            {
                this._GoDown_Id = value;
            }
        }
        
        public double? ItemComp_Id
        {
            get
            {
                return this._ItemComp_Id;
            }
            set
            {
                this._ItemComp_Id = value;
            }
        }
        
        public double? VATTAX
        {
            get
            {
                return this._VATTAX;
            }
            set
            {
                this._VATTAX = value;
            }
        }
        
        public double? MeterLT
        {
            get
            {
                return this._MeterLT;
            }
            set
            {
                this._MeterLT = value;
            }
        }
        
        public string SerialNo1
        {
            get
            {
                return this._SerialNo1;
            }
            set
            {
                this._SerialNo1 = value;
            }
        }
        
        public string SerialNo2
        {
            get
            {
                return this._SerialNo2;
            }
            set
            {
                this._SerialNo2 = value;
            }
        }
        
        public string SerialNo3
        {
            get
            {
                return this._SerialNo3;
            }
            set
            {
                this._SerialNo3 = value;
            }
        }
        
        public double? VATAmt
        {
            get
            {
                return this._VATAmt;
            }
            set
            {
                this._VATAmt = value;
            }
        }
        
        public string TransChallan_No
        {
            get
            {
                return this._TransChallan_No;
            }
            set
            {
                this._TransChallan_No = value;
            }
        }
        
        public double? VATADDTAX
        {
            get
            {
                return this._VATADDTAX;
            }
            set
            {
                this._VATADDTAX = value;
            }
        }
        
        public double? VATADDAmt
        {
            get
            {
                return this._VATADDAmt;
            }
            set
            {
                this._VATADDAmt = value;
            }
        }
        
        public double? DirectRate
        {
            get
            {
                return this._DirectRate;
            }
            set
            {
                this._DirectRate = value;
            }
        }
        
        public double? Commission
        {
            get
            {
                return this._Commission;
            }
            set
            {
                this._Commission = value;
            }
        }
        
        public string TransChallan_Date
        {
            get
            {
                return this._TransChallan_Date;
            }
            set
            {
                this._TransChallan_Date = value;
            }
        }
        
        public double? TransChallan_ID
        {
            get
            {
                return this._TransChallan_ID;
            }
            set
            {
                this._TransChallan_ID = value;
            }
        }
        
        public double? Discount2
        {
            get
            {
                return this._Discount2;
            }
            set
            {
                this._Discount2 = value;
            }
        }
        
        /// <summary>
        /// Reading returns a reformatted copy, while the backing field keeps the slash form. The
        /// dash form returned here contains no '/', so if it is assigned back through the setter,
        /// the next read will not find the parts it expects.
        /// </summary>
        public string InsertTime
        {
            get
            {
                // A null value comes back as null and an empty string comes back as empty, without
                // any splitting.
                if (!string.IsNullOrEmpty(this._InsertTime))
                {
                    // Ten characters or fewer are treated as a date alone, and anything longer as
                    // a date followed by a time. For example, "AA/BB/CCCC" is exactly 10
                    // characters and takes the short branch.
                    if (this._InsertTime.Length < 11)
                    {
                        // Splitting "AA/BB/CCCC" on '/' gives ["AA","BB","CCCC"], which is joined
                        // in reverse order as "CCCC-BB-AA". A short value with fewer than two
                        // slashes has no index 2, so Split leaves too few parts and the read
                        // throws IndexOutOfRangeException.
                        string[] insertDateParts = this._InsertTime.Split('/');
                        string insertDate = insertDateParts[2] + "-" + insertDateParts[1] + "-" + insertDateParts[0];
                        return insertDate;
                    }
                    else
                    {
                        // Splitting on single spaces means "AA/BB/CCCC hh:mm:ss XM" yields three
                        // parts. The first is rearranged as in the short branch, giving
                        // "CCCC-BB-AA hh:mm:ss XM".
                        string[] insertParts = this._InsertTime.Split(' ');
                        string[] insertDateParts = insertParts[0].Split('/');
                        string insertDate = insertDateParts[2] + "-" + insertDateParts[1] + "-" + insertDateParts[0];
                        // Exactly parts 1 and 2 are appended, so any fourth space-separated part
                        // is dropped. A value with fewer than three parts, or with a double space
                        // that creates an empty part, yields a different result or throws
                        // IndexOutOfRangeException.
                        return insertDate + " " + insertParts[1] + " " + insertParts[2];
                    }
                }
                else
                {
                    return this._InsertTime;
                }
            }
            // Stores the value verbatim with no format check, so a malformed string only fails
            // later, when the getter runs.
            set
            {
                this._InsertTime = value;
            }
        }
        
        /// <summary>
        /// Follows the same rules as InsertTime: a null or empty value is returned as is, and the
        /// slash-form date, with its optional time part, is rearranged on read.
        /// </summary>
        public string UpdateTime
        {
            get
            {
                if (!string.IsNullOrEmpty(this._UpdateTime))
                {
                    // Uses the same 10-character cutoff as InsertTime, so "AA/BB/CCCC" becomes
                    // "CCCC-BB-AA".
                    if (this._UpdateTime.Length < 11)
                    {
                        string[] updateDateParts = this._UpdateTime.Split('/');
                        string updateDate = updateDateParts[2] + "-" + updateDateParts[1] + "-" + updateDateParts[0];
                        return updateDate;
                    }
                    else
                    {
                        // The long form needs three space-separated parts, and only the first
                        // three are used. "AA/BB/CCCC hh:mm:ss XM" becomes "CCCC-BB-AA hh:mm:ss
                        // XM".
                        string[] updateParts = this._UpdateTime.Split(' ');
                        string[] updateDateParts = updateParts[0].Split('/');
                        string updateDate = updateDateParts[2] + "-" + updateDateParts[1] + "-" + updateDateParts[0];
                        return updateDate + " " + updateParts[1] + " " + updateParts[2];
                    }
                }
                else
                {
                    return this._UpdateTime;
                }
            }
            // Stores the raw string, and the reformatting above happens again on every read.
            set
            {
                this._UpdateTime = value;
            }
        }
        
        /// <summary>
        /// Stored and returned unchanged, with no defaulting to the local machine's name.
        /// </summary>
        public string InsertComputerName
        {
            get
            {
                return this._InsertComputerName;
            }
            set
            {
                this._InsertComputerName = value;
            }
        }
        
        public string UpdateComputerName
        {
            get
            {
                return this._UpdateComputerName;
            }
            set
            {
                this._UpdateComputerName = value;
            }
        }
        
        /// <summary>
        /// A plain nullable number. This class does not enforce any ordering or uniqueness on it.
        /// </summary>
        public double? ItemOrder
        {
            get
            {
                return this._ItemOrder;
            }
            set
            {
                this._ItemOrder = value;
            }
        }
        
        public string TransBarcode
        {
            get
            {
                return this._TransBarcode;
            }
            set
            {
                this._TransBarcode = value;
            }
        }
        /// <summary>
        /// The four Cubic values are stored separately. CubicTotal is not derived from the length,
        /// width and height here, so all four must be set explicitly.
        /// </summary>
        public Double? CubicLength
        {
            get
            {
                return this._CubicLength;
            }
            set
            {
                this._CubicLength = value;
            }
        }
        public Double? CubicWidth
        {
            get
            {
                return this._CubicWidth;
            }
            set
            {
                this._CubicWidth = value;
            }
        }
        public Double? CubicHeight
        {
            get
            {
                return this._CubicHeight;
            }
            set
            {
                this._CubicHeight = value;
            }
        }
        public Double? CubicTotal
        {
            get
            {
                return this._CubicTotal;
            }
            set
            {
                this._CubicTotal = value;
            }
        }
        /// <summary>
        /// Each percentage and amount pair, such as IGSTTAXPerc and IGSTTAXAmt, is independent.
        /// Changing the percentage leaves the amount as it was.
        /// </summary>
        public double? IGSTTAXPerc
        {
            get
            {
                return this._IGSTTAXPerc;
            }
            set
            {
                this._IGSTTAXPerc = value;
            }
        }
        public double? IGSTTAXAmt
        {
            get
            {
                return this._IGSTTAXAmt;
            }
            set
            {
                this._IGSTTAXAmt = value;
            }
        }
        /// <summary>
        /// Behaves like the pair above, with no calculation between percentage and amount.
        /// </summary>
        public double? UGSTTAXPerc
        {
            get
            {
                return this._UGSTTAXPerc;
            }
            set
            {
                this._UGSTTAXPerc = value;
            }
        }
        public double? UGSTTAXAmt
        {
            get
            {
                return this._UGSTTAXAmt;
            }
            set
            {
                this._UGSTTAXAmt = value;
            }
        }
        /// <summary>
        /// Behaves like the other tax pairs: two stored values that the class never reconciles.
        /// </summary>
        public double? CessTAXPerc
        {
            get
            {
                return this._CessTAXPerc;
            }
            set
            {
                this._CessTAXPerc = value;
            }
        }
        public double? CessTAXAmt
        {
            get
            {
                return this._CessTAXAmt;
            }
            set
            {
                this._CessTAXAmt = value;
            }
        }

        /// <summary>
        /// Unlike the other properties, this name is lowercase, and callers must use it exactly as
        /// spelled. Like RowID, it is a nullable double that defaults to null.
        /// </summary>
        public double? transfer_rowid
        {
            get
            {
                return this._transfer_rowid;
            }
            set
            {
                this._transfer_rowid = value;
            }
        }
    }
}
