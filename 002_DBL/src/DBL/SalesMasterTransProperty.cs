/*
 * Holds one sales transaction line as nullable numbers and strings, with a table name that
 * defaults to "SalesMasterTrans" and can be replaced per instance. Nearly every property is a
 * get/set over its own backing field with no checks, so null stands for "not set" and numbers of
 * any sign or size are kept as given. Only InsertTime and UpdateTime change what is read: their
 * getters turn day/month/year text into year-month-day, while their setters keep the raw text. No
 * state is shared between instances, and the properties can be set in any order.
 */
using System;

namespace DBL
{
    public class SalesMasterTransProperty
    {
        /// <summary>
        /// Each new instance starts with "SalesMasterTrans"; changing it on one instance leaves
        /// every other instance untouched.
        /// </summary>
        string _Table_name = "SalesMasterTrans";
        public string Table_name
        {
            get { return _Table_name; }
            set { _Table_name = value; }
        }

        /// <summary>
        /// Ids and counts here are Nullable&lt;double&gt;, so whole numbers are held exactly only
        /// up to 2^53 (9,007,199,254,740,992); a larger id may come back rounded.
        /// </summary>
        private Nullable<double> _RowID;
        public Nullable<double> RowID
        {
            get { return _RowID; }
            set { _RowID = value; }
        }

        private Nullable<double> _Sales_Id;
        public Nullable<double> Sales_Id
        {
            get { return _Sales_Id; }
            set { _Sales_Id = value; }
        }

        private Nullable<double> _Item_Id;
        public Nullable<double> Item_Id
        {
            get { return _Item_Id; }
            set { _Item_Id = value; }
        }

        /// <summary>
        /// Qty, Rate, Discount and Amount are independent: Amount is not computed from Qty times
        /// Rate less Discount, so keeping them consistent is up to whoever sets them.
        /// </summary>
        private Nullable<double> _Qty;
        public Nullable<double> Qty
        {
            get { return _Qty; }
            set { _Qty = value; }
        }

        private Nullable<double> _Rate;
        public Nullable<double> Rate
        {
            get { return _Rate; }
            set { _Rate = value; }
        }

        private Nullable<double> _Discount;
        public Nullable<double> Discount
        {
            get { return _Discount; }
            set { _Discount = value; }
        }

        private Nullable<double> _Amount;
        public Nullable<double> Amount
        {
            get { return _Amount; }
            set { _Amount = value; }
        }

        private Nullable<double> _Packing_Qty;
        public Nullable<double> Packing_Qty
        {
            get { return _Packing_Qty; }
            set { _Packing_Qty = value; }
        }

        private Nullable<double> _NoOfQty;
        public Nullable<double> NoOfQty
        {
            get { return _NoOfQty; }
            set { _NoOfQty = value; }
        }

        /// <summary>
        /// The serial number strings start as null, and the class does not trim or compare them
        /// with SerialNo1, SerialNo2 or SerialNo3.
        /// </summary>
        private string _SerialNo;
        public string SerialNo
        {
            get { return _SerialNo; }
            set { _SerialNo = value; }
        }

        private Nullable<double> _Unit_Id;
        public Nullable<double> Unit_Id
        {
            get { return _Unit_Id; }
            set { _Unit_Id = value; }
        }

        private Nullable<double> _Breakage;
        public Nullable<double> Breakage
        {
            get { return _Breakage; }
            set { _Breakage = value; }
        }

        private Nullable<double> _GoDown_Id;
        public Nullable<double> GoDown_Id
        {
            get { return _GoDown_Id; }
            set { _GoDown_Id = value; }
        }

        private Nullable<double> _ItemComp_Id;
        public Nullable<double> ItemComp_Id
        {
            get { return _ItemComp_Id; }
            set { _ItemComp_Id = value; }
        }

        private Nullable<double> _VATTAX;
        public Nullable<double> VATTAX
        {
            get { return _VATTAX; }
            set { _VATTAX = value; }
        }

        private Nullable<double> _MeterLT;
        public Nullable<double> MeterLT
        {
            get { return _MeterLT; }
            set { _MeterLT = value; }
        }

        private string _SerialNo1;
        public string SerialNo1
        {
            get { return _SerialNo1; }
            set { _SerialNo1 = value; }
        }

        private string _SerialNo2;
        public string SerialNo2
        {
            get { return _SerialNo2; }
            set { _SerialNo2 = value; }
        }

        private string _SerialNo3;
        public string SerialNo3
        {
            get { return _SerialNo3; }
            set { _SerialNo3 = value; }
        }

        /// <summary>
        /// VATAmt is stored next to VATTAX and is not derived from it; the same holds for VATADDAmt
        /// and VATADDTAX below.
        /// </summary>
        private Nullable<double> _VATAmt;
        public Nullable<double> VATAmt
        {
            get { return _VATAmt; }
            set { _VATAmt = value; }
        }

        private string _TransChallan_No;
        public string TransChallan_No
        {
            get { return _TransChallan_No; }
            set { _TransChallan_No = value; }
        }

        private Nullable<double> _VATADDTAX;
        public Nullable<double> VATADDTAX
        {
            get { return _VATADDTAX; }
            set { _VATADDTAX = value; }
        }

        private Nullable<double> _VATADDAmt;
        public Nullable<double> VATADDAmt
        {
            get { return _VATADDAmt; }
            set { _VATADDAmt = value; }
        }

        private Nullable<double> _DirectRate;
        public Nullable<double> DirectRate
        {
            get { return _DirectRate; }
            set { _DirectRate = value; }
        }

        private Nullable<double> _Commission;
        public Nullable<double> Commission
        {
            get { return _Commission; }
            set { _Commission = value; }
        }

        /// <summary>
        /// Unlike InsertTime and UpdateTime, this date text is returned exactly as set, with no
        /// day/month/year reordering.
        /// </summary>
        private string _TransChallan_Date;
        public string TransChallan_Date
        {
            get { return _TransChallan_Date; }
            set { _TransChallan_Date = value; }
        }


        private Nullable<double> _TransChallan_ID;
        public Nullable<double> TransChallan_ID
        {
            get { return _TransChallan_ID; }
            set { _TransChallan_ID = value; }
        }

        /// <summary>
        /// Discount2 has no link to Discount; neither value changes Amount or the discamt fields.
        /// </summary>
        private Nullable<double> _Discount2;
        public Nullable<double> Discount2
        {
            get { return _Discount2; }
            set { _Discount2 = value; }
        }

        private string _InsertTime;
        public string InsertTime
        {
            get
            {
                // Null or empty is passed back unchanged, so an unset time stays unset and is
                // never turned into a date string; so is a value with no '/' (already
                // year-month-day).
                if (string.IsNullOrEmpty(_InsertTime) || !_InsertTime.Contains("/"))
                {
                    return _InsertTime;
                }
                // A value shorter than 11 characters is taken as a bare day/month/year date, such
                // as "05/03/2021", which comes back as "2021-03-05".
                if (_InsertTime.Length < 11)
                {
                    // Parts are copied as written with no zero padding or range check, so
                    // "5/3/2021" (8 characters) reads as "2021-3-5", and "31/02/2021" reads as
                    // "2021-02-31".
                    String[] date = _InsertTime.Split('/');
                    String dateMod = date[2] + "-" + date[1] + "-" + date[0];
                    return dateMod;
                }
                // A longer value is taken as the date and the time after its first space, such
                // as "05/03/2021 10:15:00 AM", which comes back as "2021-03-05 10:15:00 AM", or
                // "05/03/2021 14:15" as "2021-03-05 14:15".
                string[] dateTime = _InsertTime.Split(' ');
                String[] dates = dateTime[0].Split('/');
                String dateModOr = dates[2] + "-" + dates[1] + "-" + dates[0];
                // string.Join puts back every part after the date with single spaces, so a time
                // with an AM/PM marker or none keeps its own shape; two spaces in the raw text
                // give an empty part, and Join restores both spaces.
                return dateModOr + " " + string.Join(" ", dateTime, 1, dateTime.Length - 1);

            }
            // The raw text is stored as given. The reorder happens only on read; a get followed
            // by a set of the same value reads back unchanged, as it has no '/'.
            set
            {
                _InsertTime = value;
            }
        }

        private string _UpdateTime;
        /// <summary>
        /// This follows the same rules as InsertTime: null or empty passes through, a bare date
        /// becomes year-month-day, and a date with a time keeps the time after it.
        /// </summary>
        public string UpdateTime
        {
            // This getter is a separate copy of the InsertTime logic, so any change to the date
            // format must be made in both places for the two stamps to match.
            get
            {
                if (string.IsNullOrEmpty(_UpdateTime) || !_UpdateTime.Contains("/"))
                {
                    return _UpdateTime;
                }
                if (_UpdateTime.Length < 11)
                {
                    String[] date = _UpdateTime.Split('/');
                    String dateMod = date[2] + "-" + date[1] + "-" + date[0];
                    return dateMod;
                }
                // With "05/03/2021 14:15", dateTime is {"05/03/2021", "14:15"} and the result is
                // "2021-03-05 14:15".
                string[] dateTime = _UpdateTime.Split(' ');
                String[] dates = dateTime[0].Split('/');
                String dateModOr = dates[2] + "-" + dates[1] + "-" + dates[0];
                return dateModOr + " " + string.Join(" ", dateTime, 1, dateTime.Length - 1);
            }
            set
            {
                _UpdateTime = value;
            }
        }
        /// <summary>
        /// The computer names are plain text and are not filled in or checked when InsertTime or
        /// UpdateTime are set.
        /// </summary>
        private string _InsertComputerName;
        public string InsertComputerName
        {
            get { return _InsertComputerName; }
            set { _InsertComputerName = value; }
        }

        private string _UpdateComputerName;
        public string UpdateComputerName
        {
            get { return _UpdateComputerName; }
            set { _UpdateComputerName = value; }
        }

        /// <summary>
        /// MrpRate is kept apart from Rate and DirectRate; the class never picks one of them over
        /// the others.
        /// </summary>
        private Nullable<double> _MrpRate;
        public Nullable<double> MrpRate
        {
            get { return _MrpRate; }
            set { _MrpRate = value; }
        }

        private Nullable<double> _ItemOrder;
        public Nullable<double> ItemOrder
        {
            get { return _ItemOrder; }
            set { _ItemOrder = value; }
        }

        private Nullable<double> _cut;
        public Nullable<double> cut
        {
            get { return _cut; }
            set { _cut = value; }
        }
        private string _RateCalUnit;
        public string RateCalUnit
        {
            get { return _RateCalUnit; }
            set { _RateCalUnit = value; }
        }
        /// <summary>
        /// These amounts are stored beside Discount and Discount2 and are not computed from them.
        /// </summary>
        private Nullable<double> _discamt;
        public Nullable<double> discamt
        {
            get { return _discamt; }
            set { _discamt = value; }
        }

        private Nullable<double> _discamt2;
        public Nullable<double> discamt2
        {
            get { return _discamt2; }
            set { _discamt2 = value; }
        }

        private string _TransBarcode;
        public string TransBarcode
        {
            get { return _TransBarcode; }
            set { _TransBarcode = value; }
        }

        private string _Remarks;
        public string Remarks
        {
            get { return _Remarks; }
            set { _Remarks = value; }
        }
        /// <summary>
        /// CubicTotal is not computed from CubicLength, CubicWidth and CubicHeight; all four are
        /// stored only as set.
        /// </summary>
        private Nullable<double> _CubicLength;
        public Nullable<double> CubicLength
        {
            get { return _CubicLength; }
            set { _CubicLength = value; }
        }
        private Nullable<double> _CubicWidth;
        public Nullable<double> CubicWidth
        {
            get { return _CubicWidth; }
            set { _CubicWidth = value; }
        }
        private Nullable<double> _CubicHeight;
        public Nullable<double> CubicHeight
        {
            get { return _CubicHeight; }
            set { _CubicHeight = value; }
        }

        private Nullable<double> _CubicTotal;
        public Nullable<double> CubicTotal
        {
            get { return _CubicTotal; }
            set { _CubicTotal = value; }
        }

        /// <summary>
        /// Each tax percentage and its amount are stored as separate values, so an amount is not
        /// recalculated when its percentage changes.
        /// </summary>
        private Nullable<double> _IGSTTAXPerc;
        public Nullable<double> IGSTTAXPerc
        {
            get { return _IGSTTAXPerc; }
            set { _IGSTTAXPerc = value; }
        }

        private Nullable<double> _IGSTTAXAmt;
        public Nullable<double> IGSTTAXAmt
        {
            get { return _IGSTTAXAmt; }
            set { _IGSTTAXAmt = value; }
        }

        private Nullable<double> _UGSTTAXPerc;
        public Nullable<double> UGSTTAXPerc
        {
            get { return _UGSTTAXPerc; }
            set { _UGSTTAXPerc = value; }
        }

        private Nullable<double> _UGSTTAXAmt;
        public Nullable<double> UGSTTAXAmt
        {
            get { return _UGSTTAXAmt; }
            set { _UGSTTAXAmt = value; }
        }

        private Nullable<double> _CessTAXPerc;
        public Nullable<double> CessTAXPerc
        {
            get { return _CessTAXPerc; }
            set { _CessTAXPerc = value; }
        }

        private Nullable<double> _CessTAXAmt;
        public Nullable<double> CessTAXAmt
        {
            get { return _CessTAXAmt; }
            set { _CessTAXAmt = value; }
        }

        /// <summary>
        /// This flag is held as text rather than a bool, so any string is accepted and its meaning
        /// depends on the code that reads it.
        /// </summary>
        private string _IsFreeQty;
        public string IsFreeQty
        {
            get { return _IsFreeQty; }
            set { _IsFreeQty = value; }
        }

        /// <summary>
        /// The CubicOrignal values are kept apart from the Cubic values above, so setting one group
        /// never changes the other.
        /// </summary>
        private Nullable<double> _CubicOrignalLength;
        public Nullable<double> CubicOrignalLength
        {
            get { return _CubicOrignalLength; }
            set { _CubicOrignalLength = value; }
        }

        private Nullable<double> _CubicOrignalWidth;
        public Nullable<double> CubicOrignalWidth
        {
            get { return _CubicOrignalWidth; }
            set { _CubicOrignalWidth = value; }
        }

        private Nullable<double> _CubicOrignalHeight;
        public Nullable<double> CubicOrignalHeight
        {
            get { return _CubicOrignalHeight; }
            set { _CubicOrignalHeight = value; }
        }

        private Nullable<double> _CubicOrignalTotal;
        public Nullable<double> CubicOrignalTotal
        {
            get { return _CubicOrignalTotal; }
            set { _CubicOrignalTotal = value; }
        }

        /// <summary>
        /// CubicRound is free text with no link to the CubicTotal or CubicOrignalTotal numbers.
        /// </summary>
        private string _CubicRound;
        public string CubicRound
        {
            get { return _CubicRound; }
            set { _CubicRound = value; }
        }
        /// <summary>
        /// These two scheme ids are separate nullable values; setting one does not set or check the
        /// other.
        /// </summary>
        private Nullable<double> _SchemeItemWiseItemFreeQty_ID;
        public Nullable<double> SchemeItemWiseItemFreeQty_ID
        {
            get { return _SchemeItemWiseItemFreeQty_ID; }
            set { _SchemeItemWiseItemFreeQty_ID = value; }
        }

        private Nullable<double> _SchemeItemWiseItemFreeQty_UniqueID;
        public Nullable<double> SchemeItemWiseItemFreeQty_UniqueID
        {
            get { return _SchemeItemWiseItemFreeQty_UniqueID; }
            set { _SchemeItemWiseItemFreeQty_UniqueID = value; }
        }
        /// <summary>
        /// Like RowID, this id is a Nullable&lt;double&gt; and is stored as given, so null means no
        /// id has been set.
        /// </summary>
        private Nullable<double> _transfer_rowid;
        public Nullable<double> transfer_rowid
        {
            get { return _transfer_rowid; }
            set { _transfer_rowid = value; }
        }
    }
}
