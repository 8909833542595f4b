/*
 * Holds one PurchaseReturnMst record as a set of private fields, each behind a public property,
 * with no logic that links one field to another. Numeric fields are typed double?, so null means a
 * value was never assigned and stays distinct from 0. IsApplyInGSTR1 is the only exception: it is
 * an int?. Fourteen string properties hold dates. Their setters store text exactly as given. Their
 * getters rewrite a day/month/year value into year-month-day order on every read, so what is read
 * back differs from what was written. Nothing is validated on set, and the properties can be set
 * and read in any order.
 */
namespace DBL
{
    /// <summary>
    /// No constructor is declared, so a new instance starts with every field null except
    /// _Table_name. Reading a fresh object returns null from every property but Table_name, and the
    /// date getters hand that null back without parsing it.
    /// </summary>
    public class PurchaseReturnMstProperty    
    {
        #region Instance Variables
        /// <summary>
        /// _Table_name is the one field with an initializer. The setter can replace it with any
        /// string, null included, and no other member of this class reads it.
        /// </summary>
        private string _Table_name = "PurchaseReturnMst";     
        /// <summary>
        /// _RowId and the other keys and amounts are double? rather than an integer or decimal
        /// type, so whole-number keys are held as binary floating point and amounts carry the usual
        /// double rounding, for example 0.1 + 0.2 gives 0.30000000000000004.
        /// </summary>
        private System.Nullable<double> _RowId;
        private System.Nullable<double> _Bill_No;
        /// <summary>
        /// _Bill_Date and the other date fields keep the setter's text verbatim; only the matching
        /// getter reorders it, so the stored form stays day/month/year while reads return
        /// year-month-day.
        /// </summary>
        private string _Bill_Date;
        private string _Challan_No;
        private string _Challan_Date;
        private System.Nullable<double> _Account_Id;
        private System.Nullable<double> _Total_Amount;
        private System.Nullable<double> _Discount;
        private System.Nullable<double> _NetAmount;
        private System.Nullable<double> _Lori;
        private System.Nullable<double> _Octroi;
        private System.Nullable<double> _Cst_Charge;
        private System.Nullable<double> _Gst_Charge;
        private System.Nullable<double> _Account_Transaction_Id;
        private System.Nullable<double> _User_Id;
        private System.Nullable<double> _Year_Id;
        private System.Nullable<double> _Comp_Id;
        private string _SystemDateTime;
        private System.Nullable<double> _Due_Day;
        /// <summary>
        /// _CashCredit is a double? while _CashOrCredit further down is a string; the two are
        /// separate fields, and setting one leaves the other untouched.
        /// </summary>
        private System.Nullable<double> _CashCredit;
        private System.Nullable<double> _Gst_ChargeRs;
        private System.Nullable<double> _GstCashPerc;
        private System.Nullable<double> _SalesType_Id;
        private System.Nullable<double> _GoDown_Id;
        private string _Buyer_Name;
        private string _Buyer_Address;
        private string _Buyer_Ord_No;
        private string _Buyer_Challan_No;
        private string _Buyer_Order_Date;
        private string _Buyer_Challan_Date;
        private string _Sales_RegEnrtyNo;
        private string _Sales_RegPageNo;
        private string _Sales_TOI;
        private System.Nullable<double> _Supplier_Id;
        private System.Nullable<double> _Sales_RateOfDuty;
        private System.Nullable<double> _Sales_AmountOfDuty;
        private System.Nullable<double> _Sales_DutyInVolved;
        private System.Nullable<double> _Purchase_AsseValue;
        private System.Nullable<double> _Purchase_RateOfDuty;
        private System.Nullable<double> _Purchase_DutyPerUnit;
        private System.Nullable<double> _Purchase_DutyPaid;
        private string _Purchase_InvoiceNO;
        private string _Purchase_EntryNO;
        private string _Purchase_PageNO;
        private string _Manufacturer_Name;
        private string _Manufacturer_Address;
        private string _Manufacturer_RegNo;
        private string _Manufacturer_Division;
        private string _Manufacturer_Range;
        private string _Manufacturer_ComiRate;
        private string _Manufacturer_ECCNo;
        private System.Nullable<double> _SupplierOrManufaturer;
        private System.Nullable<double> _SalesAccount_Id;
        private string _Remarks;
        /// <summary>
        /// Accounts 1 to 3 each have an id, a cash percentage, a value and an INRs amount, and
        /// nothing here computes one of these from another.
        /// </summary>
        private System.Nullable<double> _Acc1_Account_ID;
        private System.Nullable<double> _Acc2_Account_ID;
        private System.Nullable<double> _Acc3_Account_ID;
        private System.Nullable<double> _Acc1CashPerc;
        private System.Nullable<double> _Acc2CashPerc;
        private System.Nullable<double> _Acc3CashPerc;
        private System.Nullable<double> _Acc1Value;
        private System.Nullable<double> _Acc2Value;
        private System.Nullable<double> _Acc3Value;
        private System.Nullable<double> _Acc1INRs;
        private System.Nullable<double> _Acc2INRs;
        private System.Nullable<double> _Acc3INRs;
        /// <summary>
        /// _Acc4_Account_ID and _Acc5_Account_ID have no percentage, value or INRs partners, unlike
        /// accounts 1 to 3 above.
        /// </summary>
        private System.Nullable<double> _Acc4_Account_ID;
        private System.Nullable<double> _Acc5_Account_ID;
        private System.Nullable<double> _CashTransAmt;
        private System.Nullable<double> _Purchase_ValueINRs;
        private string _Purchase_DOI;
        private string _Purchase_TOI;
        private System.Nullable<double> _Manufacturer_Qty;
        private string _Manufacturer_InvoiceNO;
        private System.Nullable<double> _Manufacturer_RateOfDuty;
        private System.Nullable<double> _Manufacturer_DutyPaid;
        private System.Nullable<double> _Manufacturer_ValueInRs;
        private string _Manufacturer_DOI;
        private System.Nullable<double> _Manufacturer_ID;
        private System.Nullable<double> _Form_ID;
        /// <summary>
        /// _Purchase_Bill_No and _Purchase_Bill_Qty are strings, unlike the double? _Bill_No, so
        /// any text is accepted and no numeric comparison or sum works on them without parsing
        /// first.
        /// </summary>
        private string _Purchase_Bill_No;
        private string _Purchase_Bill_Qty;
        /// <summary>
        /// _SaleCess, _PurchaseCess and _ManuCess are strings, while the cess percentage and amount
        /// fields further down, such as _EduCessPerc and _CessNETTAXAmt, are double?.
        /// </summary>
        private string _SaleCess;
        private string _PurchaseCess;
        private string _ManuCess;
        private System.Nullable<double> _Cash_Account_Id;
        private string _CashOrCredit;
        private System.Nullable<double> _Transport_Id;
        private System.Nullable<double> _Transport_amt;
        private System.Nullable<double> _Broker_Id;
        private string _SalesNote;
        private string _VatType;
        private string _DeliveryTo;
        private System.Nullable<double> _VATNetTAX;
        private System.Nullable<double> _VATNETTAXPerc;
        private string _PreBillNoText;
        private string _PreBillNo;
        private System.Nullable<double> _VATADDNETTAXPerc;
        private System.Nullable<double> _VATADDNetTAX;
        private System.Nullable<double> _DiscPerc;
        private System.Nullable<double> _CstPerc;
        private System.Nullable<double> _ExcisePerc;
        private System.Nullable<double> _ExciseRs;
        private string _DeliveryAt;
        private string _VehicleNo;
        private string _LRNo;
        private string _LRDate;
        private string _TransporterName;
        private System.Nullable<double> _CustomerFeedBack;
        private string _BillHeading;
        private string _BillSubject;
        private System.Nullable<double> _Order_Id;
        private System.Nullable<double> _OtherCharges;
        private string _DocumentThrough;
        private string _Order_Date;
        private string _Order_No;
        private string _IsDirectSales;
        private string _Plant;
        private string _Department;
        private string _Attn1;
        private string _Attn2;
        private string _DetailBill;
        private string _Entry;
        private string _BillHeading1;
        private string _FONo;
        private System.Nullable<double> _EduCessPerc;
        private System.Nullable<double> _EduCessRs;
        private System.Nullable<double> _SHEEduCessPerc;
        private System.Nullable<double> _SHEEduCessRs;
        private System.Nullable<double> _NoRounding;
        private string _IncludingVATNotice;
        private string _TransportMode;
        private string _TransportAddress;
        private string _TransportContact;
        private string _InsertTime;
        private string _UpdateTime;
        private string _InsertComputerName;
        private string _UpdateComputerName;
        /// <summary>
        /// _DocNo is a string and _Doc_No three lines below is a double?; they are independent
        /// storage, so a caller must pick one and keep using it consistently.
        /// </summary>
        private string _DocNo;
        private string _OtherSign;
        private System.Nullable<double> _Pkg;
        private System.Nullable<double> _Doc_No;
        private System.Nullable<double> _PurchaseBIllId;
        private System.Nullable<double> _IGSTNETTAXPerc;
        private System.Nullable<double> _IGSTNETTAXAmt;
        private System.Nullable<double> _UGSTNETTAXPerc;
        private System.Nullable<double> _UGSTNETTAXAmt;
        /// <summary>
        /// _IsApplyInGSTR1 is the only int? field; every other numeric field is double?, so copying
        /// a value between it and another field needs an explicit conversion.
        /// </summary>
        private System.Nullable<int> _IsApplyInGSTR1;
        private string _Reason;
        private System.Nullable<double> _CessNETTAXPerc;
        private System.Nullable<double> _CessNETTAXAmt;
        private string _PurRtnState;
        private string _Ref_No;
        private string _Ref_Date;
        private string _IsbillPaid;
        /// <summary>
        /// _transfer_rowid is a double? like _RowId; the class neither sets nor compares the two.
        /// </summary>
        private System.Nullable<double> _transfer_rowid;

        #endregion
        #region Properties

        /// <summary>
        /// Returns "PurchaseReturnMst" unless a caller has overwritten it through the setter, which
        /// has no read-only guard.
        /// </summary>
        public string Table_name
        {
            get { return _Table_name; }
            set
            {
                _Table_name = value;
            }
        }

        /// <summary>
        /// A pass-through, like most properties below: the getter returns exactly the stored
        /// double?, and the setter stores any value, including null, negatives and NaN.
        /// </summary>
        public System.Nullable<double> RowId
        {
            get { return _RowId; }
            set
            {
                _RowId = value;
            }
        }

        /// <summary>
        /// Bill_No is a double?, while PreBillNo and PreBillNoText further down are strings; the
        /// class never combines them into one bill number.
        /// </summary>
        public System.Nullable<double> Bill_No
        {
            get { return _Bill_No; }
            set
            {
                _Bill_No = value;
            }
        }

        /// <summary>
        /// Returns Bill_Date with its date part reordered from day/month/year to year-month-day.
        /// The work is redone on each read and the field itself is never changed. A read followed
        /// by a write-back is not stable: "25/12/2023" reads as "2023-12-25", and if that result is
        /// passed to the setter, the next read finds no '/' and throws IndexOutOfRangeException.
        /// </summary>
        public string Bill_Date
        {
            get
            {

                // IsNullOrEmpty sends null and "" straight to the last return, so they come back
                // unchanged; a string of spaces is not empty and goes on to be split.
                if (!string.IsNullOrEmpty(_Bill_Date))
                {
                    // The branch is chosen on length alone. "25/12/2023" is 10 characters and is
                    // read as a bare date, while anything 11 or longer is read as a date, a time
                    // and one more token, whatever the text actually contains.
                    if (_Bill_Date.Length < 11)
                    {
                        // Splitting on '/' yields day, month and year, which are joined in reverse
                        // with '-', so "25/12/2023" gives "2023-12-25". Parts are not padded or
                        // checked: "5/1/2023" gives "2023-1-5", and fewer than three parts throws
                        // IndexOutOfRangeException.
                        string[] _datepart = _Bill_Date.Split('/'); return _datepart[2] + "-" + _datepart[1] + "-" + _datepart[0];
                    }
                    else
                    {
                        // Splitting on single spaces must yield at least three tokens. "25/12/2023
                        // 10:30:00 AM" gives "25/12/2023", "10:30:00" and "AM", whereas
                        // "25/12/2023 10:30:00" gives only two, and the read of _Timepart[2]
                        // throws IndexOutOfRangeException.
                        string[] _Timepart = _Bill_Date.Split(' ');
                        // Only the first token is treated as the date; it goes through the same
                        // '/' split as the short branch, so it also needs three slash-separated
                        // parts.
                        string[] _datepart = _Timepart[0].Split('/');
                        string _Bill_Date1 = _datepart[2] + "-" + _datepart[1] + "-" + _datepart[0];
                        // The time and third token are copied as they are, giving "2023-12-25
                        // 10:30:00 AM" for the example above; any tokens after the third are
                        // dropped.
                        return _Bill_Date1 + " " + _Timepart[1] + " " + _Timepart[2];
                    }
                }
                // Reached only when the field is null or empty.
                return _Bill_Date;
            }
            set
            {
                // No parsing happens on set: a malformed value is accepted here and fails only
                // later, inside the getter.
                _Bill_Date = value;
            }
        }

        public string Challan_No
        {
            get { return _Challan_No; }
            set
            {
                _Challan_No = value;
            }
        }

        /// <summary>
        /// Same getter as Bill_Date, applied to _Challan_Date. It reverses positions without
        /// knowing which part is the day or the month, so a month-first value "12/25/2023" reads as
        /// "2023-25-12". The setter must be given day/month/year text for the result to come out
        /// year-month-day.
        /// </summary>
        public string Challan_Date
        {
            get
            {

                if (!string.IsNullOrEmpty(_Challan_Date))
                {
                    if (_Challan_Date.Length < 11)
                    {
                        string[] _datepart = _Challan_Date.Split('/'); return _datepart[2] + "-" + _datepart[1] + "-" + _datepart[0];
                    }
                    else
                    {
                        string[] _Timepart = _Challan_Date.Split(' ');
                        string[] _datepart = _Timepart[0].Split('/');
                        string _Challan_Date1 = _datepart[2] + "-" + _datepart[1] + "-" + _datepart[0];
                        return _Challan_Date1 + " " + _Timepart[1] + " " + _Timepart[2];
                    }
                }
                return _Challan_Date;
            }
            set
            {
                _Challan_Date = value;
            }
        }

        public System.Nullable<double> Account_Id
        {
            get { return _Account_Id; }
            set
            {
                _Account_Id = value;
            }
        }

        /// <summary>
        /// Total_Amount, Discount and NetAmount are stored independently. NetAmount is not derived
        /// from the other two here, so a caller that changes Discount must update NetAmount itself.
        /// </summary>
        public System.Nullable<double> Total_Amount
        {
            get { return _Total_Amount; }
            set
            {
                _Total_Amount = value;
            }
        }

        public System.Nullable<double> Discount
        {
            get { return _Discount; }
            set
            {
                _Discount = value;
            }
        }

        public System.Nullable<double> NetAmount
        {
            get { return _NetAmount; }
            set
            {
                _NetAmount = value;
            }
        }

        public System.Nullable<double> Lori
        {
            get { return _Lori; }
            set
            {
                _Lori = value;
            }
        }

        public System.Nullable<double> Octroi
        {
            get { return _Octroi; }
            set
            {
                _Octroi = value;
            }
        }

        public System.Nullable<double> Cst_Charge
        {
            get { return _Cst_Charge; }
            set
            {
                _Cst_Charge = value;
            }
        }

        public System.Nullable<double> Gst_Charge
        {
            get { return _Gst_Charge; }
            set
            {
                _Gst_Charge = value;
            }
        }

        public System.Nullable<double> Account_Transaction_Id
        {
            get { return _Account_Transaction_Id; }
            set
            {
                _Account_Transaction_Id = value;
            }
        }

        public System.Nullable<double> User_Id
        {
            get { return _User_Id; }
            set
            {
                _User_Id = value;
            }
        }

        public System.Nullable<double> Year_Id
        {
            get { return _Year_Id; }
            set
            {
                _Year_Id = value;
            }
        }

        public System.Nullable<double> Comp_Id
        {
            get { return _Comp_Id; }
            set
            {
                _Comp_Id = value;
            }
        }

        /// <summary>
        /// Reformats _SystemDateTime on read, the same way as Bill_Date. The 11-character cut
        /// decides the branch even for short times: "1/4/2024 9:05" is 13 characters, so it takes
        /// the time branch, splits into only two space-separated tokens and throws at _Timepart[2].
        /// "01/04/2024 09:05:00 PM" reads as "2024-04-01 09:05:00 PM".
        /// </summary>
        public string SystemDateTime
        {
            get
            {

                if (!string.IsNullOrEmpty(_SystemDateTime))
                {
                    if (_SystemDateTime.Length < 11)
                    {
                        string[] _datepart = _SystemDateTime.Split('/'); return _datepart[2] + "-" + _datepart[1] + "-" + _datepart[0];
                    }
                    else
                    {
                        string[] _Timepart = _SystemDateTime.Split(' ');
                        string[] _datepart = _Timepart[0].Split('/');
                        string _SystemDateTime1 = _datepart[2] + "-" + _datepart[1] + "-" + _datepart[0];
                        return _SystemDateTime1 + " " + _Timepart[1] + " " + _Timepart[2];
                    }
                }
                return _SystemDateTime;
            }
            set
            {
                _SystemDateTime = value;
            }
        }

        public System.Nullable<double> Due_Day
        {
            get { return _Due_Day; }
            set
            {
                _Due_Day = value;
            }
        }

        public System.Nullable<double> CashCredit
        {
            get { return _CashCredit; }
            set
            {
                _CashCredit = value;
            }
        }

        public System.Nullable<double> Gst_ChargeRs
        {
            get { return _Gst_ChargeRs; }
            set
            {
                _Gst_ChargeRs = value;
            }
        }

        public System.Nullable<double> GstCashPerc
        {
            get { return _GstCashPerc; }
            set
            {
                _GstCashPerc = value;
            }
        }

        public System.Nullable<double> SalesType_Id
        {
            get { return _SalesType_Id; }
            set
            {
                _SalesType_Id = value;
            }
        }

        public System.Nullable<double> GoDown_Id
        {
            get { return _GoDown_Id; }
            set
            {
                _GoDown_Id = value;
            }
        }

        public string Buyer_Name
        {
            get { return _Buyer_Name; }
            set
            {
                _Buyer_Name = value;
            }
        }

        public string Buyer_Address
        {
            get { return _Buyer_Address; }
            set
            {
                _Buyer_Address = value;
            }
        }

        public string Buyer_Ord_No
        {
            get { return _Buyer_Ord_No; }
            set
            {
                _Buyer_Ord_No = value;
            }
        }

        public string Buyer_Challan_No
        {
            get { return _Buyer_Challan_No; }
            set
            {
                _Buyer_Challan_No = value;
            }
        }

        /// <summary>
        /// Same reordering for _Buyer_Order_Date. Every read rebuilds the string by concatenation,
        /// so repeated reads produce new string instances. An exception caused by a bad stored
        /// value is raised again on every read, not once at set time.
        /// </summary>
        public string Buyer_Order_Date
        {
            get
            {

                if (!string.IsNullOrEmpty(_Buyer_Order_Date))
                {
                    if (_Buyer_Order_Date.Length < 11)
                    {
                        string[] _datepart = _Buyer_Order_Date.Split('/'); return _datepart[2] + "-" + _datepart[1] + "-" + _datepart[0];
                    }
                    else
                    {
                        string[] _Timepart = _Buyer_Order_Date.Split(' ');
                        string[] _datepart = _Timepart[0].Split('/');
                        string _Buyer_Order_Date1 = _datepart[2] + "-" + _datepart[1] + "-" + _datepart[0];
                        return _Buyer_Order_Date1 + " " + _Timepart[1] + " " + _Timepart[2];
                    }
                }
                return _Buyer_Order_Date;
            }
            set
            {
                _Buyer_Order_Date = value;
            }
        }

        /// <summary>
        /// Same reordering for _Buyer_Challan_Date. The split is on single spaces, so runs of
        /// spaces create empty tokens: "01/04/2024  10:00:00 AM" splits into "01/04/2024", "",
        /// "10:00:00" and "AM", and it reads as "2024-04-01  10:00:00", with the final token lost.
        /// </summary>
        public string Buyer_Challan_Date
        {
            get
            {

                if (!string.IsNullOrEmpty(_Buyer_Challan_Date))
                {
                    if (_Buyer_Challan_Date.Length < 11)
                    {
                        string[] _datepart = _Buyer_Challan_Date.Split('/'); return _datepart[2] + "-" + _datepart[1] + "-" + _datepart[0];
                    }
                    else
                    {
                        string[] _Timepart = _Buyer_Challan_Date.Split(' ');
                        string[] _datepart = _Timepart[0].Split('/');
                        string _Buyer_Challan_Date1 = _datepart[2] + "-" + _datepart[1] + "-" + _datepart[0];
                        return _Buyer_Challan_Date1 + " " + _Timepart[1] + " " + _Timepart[2];
                    }
                }
                return _Buyer_Challan_Date;
            }
            set
            {
                _Buyer_Challan_Date = value;
            }
        }

        public string Sales_RegEnrtyNo
        {
            get { return _Sales_RegEnrtyNo; }
            set
            {
                _Sales_RegEnrtyNo = value;
            }
        }

        public string Sales_RegPageNo
        {
            get { return _Sales_RegPageNo; }
            set
            {
                _Sales_RegPageNo = value;
            }
        }

        /// <summary>
        /// Same reordering for _Sales_TOI. Because the branch depends on length, a short value that
        /// holds a time goes down the date-only path: "1/1/24 9:0" is 10 characters, splits on '/'
        /// into "1", "1" and "24 9:0", and reads as "24 9:0-1-1".
        /// </summary>
        public string Sales_TOI
        {
            get
            {

                if (!string.IsNullOrEmpty(_Sales_TOI))
                {
                    if (_Sales_TOI.Length < 11)
                    {
                        string[] _datepart = _Sales_TOI.Split('/'); return _datepart[2] + "-" + _datepart[1] + "-" + _datepart[0];
                    }
                    else
                    {
                        string[] _Timepart = _Sales_TOI.Split(' ');
                        string[] _datepart = _Timepart[0].Split('/');
                        string _Sales_TOI1 = _datepart[2] + "-" + _datepart[1] + "-" + _datepart[0];
                        return _Sales_TOI1 + " " + _Timepart[1] + " " + _Timepart[2];
                    }
                }
                return _Sales_TOI;
            }
            set
            {
                _Sales_TOI = value;
            }
        }

        public System.Nullable<double> Supplier_Id
        {
            get { return _Supplier_Id; }
            set
            {
                _Supplier_Id = value;
            }
        }

        public System.Nullable<double> Sales_RateOfDuty
        {
            get { return _Sales_RateOfDuty; }
            set
            {
                _Sales_RateOfDuty = value;
            }
        }

        public System.Nullable<double> Sales_AmountOfDuty
        {
            get { return _Sales_AmountOfDuty; }
            set
            {
                _Sales_AmountOfDuty = value;
            }
        }

        public System.Nullable<double> Sales_DutyInVolved
        {
            get { return _Sales_DutyInVolved; }
            set
            {
                _Sales_DutyInVolved = value;
            }
        }

        public System.Nullable<double> Purchase_AsseValue
        {
            get { return _Purchase_AsseValue; }
            set
            {
                _Purchase_AsseValue = value;
            }
        }

        public System.Nullable<double> Purchase_RateOfDuty
        {
            get { return _Purchase_RateOfDuty; }
            set
            {
                _Purchase_RateOfDuty = value;
            }
        }

        public System.Nullable<double> Purchase_DutyPerUnit
        {
            get { return _Purchase_DutyPerUnit; }
            set
            {
                _Purchase_DutyPerUnit = value;
            }
        }

        public System.Nullable<double> Purchase_DutyPaid
        {
            get { return _Purchase_DutyPaid; }
            set
            {
                _Purchase_DutyPaid = value;
            }
        }

        public string Purchase_InvoiceNO
        {
            get { return _Purchase_InvoiceNO; }
            set
            {
                _Purchase_InvoiceNO = value;
            }
        }

        public string Purchase_EntryNO
        {
            get { return _Purchase_EntryNO; }
            set
            {
                _Purchase_EntryNO = value;
            }
        }

        public string Purchase_PageNO
        {
            get { return _Purchase_PageNO; }
            set
            {
                _Purchase_PageNO = value;
            }
        }

        public string Manufacturer_Name
        {
            get { return _Manufacturer_Name; }
            set
            {
                _Manufacturer_Name = value;
            }
        }

        public string Manufacturer_Address
        {
            get { return _Manufacturer_Address; }
            set
            {
                _Manufacturer_Address = value;
            }
        }

        public string Manufacturer_RegNo
        {
            get { return _Manufacturer_RegNo; }
            set
            {
                _Manufacturer_RegNo = value;
            }
        }

        public string Manufacturer_Division
        {
            get { return _Manufacturer_Division; }
            set
            {
                _Manufacturer_Division = value;
            }
        }

        public string Manufacturer_Range
        {
            get { return _Manufacturer_Range; }
            set
            {
                _Manufacturer_Range = value;
            }
        }

        /// <summary>
        /// Manufacturer_ComiRate is a string, unlike the double? Manufacturer_RateOfDuty, so it
        /// stores any text and needs parsing before it can be used in arithmetic.
        /// </summary>
        public string Manufacturer_ComiRate
        {
            get { return _Manufacturer_ComiRate; }
            set
            {
                _Manufacturer_ComiRate = value;
            }
        }

        public string Manufacturer_ECCNo
        {
            get { return _Manufacturer_ECCNo; }
            set
            {
                _Manufacturer_ECCNo = value;
            }
        }

        /// <summary>
        /// SupplierOrManufaturer is a separate double?; nothing here links it to Supplier_Id or
        /// Manufacturer_ID, and each of the three is stored on its own.
        /// </summary>
        public System.Nullable<double> SupplierOrManufaturer
        {
            get { return _SupplierOrManufaturer; }
            set
            {
                _SupplierOrManufaturer = value;
            }
        }

        public System.Nullable<double> SalesAccount_Id
        {
            get { return _SalesAccount_Id; }
            set
            {
                _SalesAccount_Id = value;
            }
        }

        public string Remarks
        {
            get { return _Remarks; }
            set
            {
                _Remarks = value;
            }
        }

        public System.Nullable<double> Acc1_Account_ID
        {
            get { return _Acc1_Account_ID; }
            set
            {
                _Acc1_Account_ID = value;
            }
        }

        public System.Nullable<double> Acc2_Account_ID
        {
            get { return _Acc2_Account_ID; }
            set
            {
                _Acc2_Account_ID = value;
            }
        }

        public System.Nullable<double> Acc3_Account_ID
        {
            get { return _Acc3_Account_ID; }
            set
            {
                _Acc3_Account_ID = value;
            }
        }

        /// <summary>
        /// Acc1CashPerc to Acc3CashPerc accept any double, null included. Nothing requires them to
        /// add up to a total or ties them to the matching AccNValue and AccNINRs.
        /// </summary>
        public System.Nullable<double> Acc1CashPerc
        {
            get { return _Acc1CashPerc; }
            set
            {
                _Acc1CashPerc = value;
            }
        }

        public System.Nullable<double> Acc2CashPerc
        {
            get { return _Acc2CashPerc; }
            set
            {
                _Acc2CashPerc = value;
            }
        }

        public System.Nullable<double> Acc3CashPerc
        {
            get { return _Acc3CashPerc; }
            set
            {
                _Acc3CashPerc = value;
            }
        }

        public System.Nullable<double> Acc1Value
        {
            get { return _Acc1Value; }
            set
            {
                _Acc1Value = value;
            }
        }

        public System.Nullable<double> Acc2Value
        {
            get { return _Acc2Value; }
            set
            {
                _Acc2Value = value;
            }
        }

        public System.Nullable<double> Acc3Value
        {
            get { return _Acc3Value; }
            set
            {
                _Acc3Value = value;
            }
        }

        public System.Nullable<double> Acc1INRs
        {
            get { return _Acc1INRs; }
            set
            {
                _Acc1INRs = value;
            }
        }

        public System.Nullable<double> Acc2INRs
        {
            get { return _Acc2INRs; }
            set
            {
                _Acc2INRs = value;
            }
        }

        public System.Nullable<double> Acc3INRs
        {
            get { return _Acc3INRs; }
            set
            {
                _Acc3INRs = value;
            }
        }

        public System.Nullable<double> Acc4_Account_ID
        {
            get { return _Acc4_Account_ID; }
            set
            {
                _Acc4_Account_ID = value;
            }
        }

        public System.Nullable<double> Acc5_Account_ID
        {
            get { return _Acc5_Account_ID; }
            set
            {
                _Acc5_Account_ID = value;
            }
        }

        public System.Nullable<double> CashTransAmt
        {
            get { return _CashTransAmt; }
            set
            {
                _CashTransAmt = value;
            }
        }

        public System.Nullable<double> Purchase_ValueINRs
        {
            get { return _Purchase_ValueINRs; }
            set
            {
                _Purchase_ValueINRs = value;
            }
        }

        /// <summary>
        /// Same reordering for _Purchase_DOI. Year text is copied as stored, with no century added:
        /// "25/12/23" reads as "23-12-25", so two-digit and four-digit years come out with
        /// different lengths.
        /// </summary>
        public string Purchase_DOI
        {
            get
            {

                if (!string.IsNullOrEmpty(_Purchase_DOI))
                {
                    if (_Purchase_DOI.Length < 11)
                    {
                        string[] _datepart = _Purchase_DOI.Split('/'); return _datepart[2] + "-" + _datepart[1] + "-" + _datepart[0];
                    }
                    else
                    {
                        string[] _Timepart = _Purchase_DOI.Split(' ');
                        string[] _datepart = _Timepart[0].Split('/');
                        string _Purchase_DOI1 = _datepart[2] + "-" + _datepart[1] + "-" + _datepart[0];
                        return _Purchase_DOI1 + " " + _Timepart[1] + " " + _Timepart[2];
                    }
                }
                return _Purchase_DOI;
            }
            set
            {
                _Purchase_DOI = value;
            }
        }

        /// <summary>
        /// Same reordering for _Purchase_TOI. Leading spaces are not trimmed: " 25/12/2023" is 11
        /// characters and takes the time branch. Its first space token is "", whose '/' split has
        /// only one part, so the read of _datepart[2] throws IndexOutOfRangeException.
        /// </summary>
        public string Purchase_TOI
        {
            get
            {

                if (!string.IsNullOrEmpty(_Purchase_TOI))
                {
                    if (_Purchase_TOI.Length < 11)
                    {
                        string[] _datepart = _Purchase_TOI.Split('/'); return _datepart[2] + "-" + _datepart[1] + "-" + _datepart[0];
                    }
                    else
                    {
                        string[] _Timepart = _Purchase_TOI.Split(' ');
                        string[] _datepart = _Timepart[0].Split('/');
                        string _Purchase_TOI1 = _datepart[2] + "-" + _datepart[1] + "-" + _datepart[0];
                        return _Purchase_TOI1 + " " + _Timepart[1] + " " + _Timepart[2];
                    }
                }
                return _Purchase_TOI;
            }
            set
            {
                _Purchase_TOI = value;
            }
        }

        public System.Nullable<double> Manufacturer_Qty
        {
            get { return _Manufacturer_Qty; }
            set
            {
                _Manufacturer_Qty = value;
            }
        }

        public string Manufacturer_InvoiceNO
        {
            get { return _Manufacturer_InvoiceNO; }
            set
            {
                _Manufacturer_InvoiceNO = value;
            }
        }

        public System.Nullable<double> Manufacturer_RateOfDuty
        {
            get { return _Manufacturer_RateOfDuty; }
            set
            {
                _Manufacturer_RateOfDuty = value;
            }
        }

        public System.Nullable<double> Manufacturer_DutyPaid
        {
            get { return _Manufacturer_DutyPaid; }
            set
            {
                _Manufacturer_DutyPaid = value;
            }
        }

        public System.Nullable<double> Manufacturer_ValueInRs
        {
            get { return _Manufacturer_ValueInRs; }
            set
            {
                _Manufacturer_ValueInRs = value;
            }
        }

        /// <summary>
        /// Same reordering for _Manufacturer_DOI. Values that use another separator are not
        /// recognised: "25-12-2023" or "25.12.2023" contains no '/', splits into a single part and
        /// throws on read, even though the setter accepted it.
        /// </summary>
        public string Manufacturer_DOI
        {
            get
            {

                if (!string.IsNullOrEmpty(_Manufacturer_DOI))
                {
                    if (_Manufacturer_DOI.Length < 11)
                    {
                        string[] _datepart = _Manufacturer_DOI.Split('/'); return _datepart[2] + "-" + _datepart[1] + "-" + _datepart[0];
                    }
                    else
                    {
                        string[] _Timepart = _Manufacturer_DOI.Split(' ');
                        string[] _datepart = _Timepart[0].Split('/');
                        string _Manufacturer_DOI1 = _datepart[2] + "-" + _datepart[1] + "-" + _datepart[0];
                        return _Manufacturer_DOI1 + " " + _Timepart[1] + " " + _Timepart[2];
                    }
                }
                return _Manufacturer_DOI;
            }
            set
            {
                _Manufacturer_DOI = value;
            }
        }

        public System.Nullable<double> Manufacturer_ID
        {
            get { return _Manufacturer_ID; }
            set
            {
                _Manufacturer_ID = value;
            }
        }

        public System.Nullable<double> Form_ID
        {
            get { return _Form_ID; }
            set
            {
                _Form_ID = value;
            }
        }

        public string Purchase_Bill_No
        {
            get { return _Purchase_Bill_No; }
            set
            {
                _Purchase_Bill_No = value;
            }
        }

        public string Purchase_Bill_Qty
        {
            get { return _Purchase_Bill_Qty; }
            set
            {
                _Purchase_Bill_Qty = value;
            }
        }

        public string SaleCess
        {
            get { return _SaleCess; }
            set
            {
                _SaleCess = value;
            }
        }

        public string PurchaseCess
        {
            get { return _PurchaseCess; }
            set
            {
                _PurchaseCess = value;
            }
        }

        public string ManuCess
        {
            get { return _ManuCess; }
            set
            {
                _ManuCess = value;
            }
        }

        public System.Nullable<double> Cash_Account_Id
        {
            get { return _Cash_Account_Id; }
            set
            {
                _Cash_Account_Id = value;
            }
        }

        public string CashOrCredit
        {
            get { return _CashOrCredit; }
            set
            {
                _CashOrCredit = value;
            }
        }

        public System.Nullable<double> Transport_Id
        {
            get { return _Transport_Id; }
            set
            {
                _Transport_Id = value;
            }
        }

        /// <summary>
        /// Transport_amt, OtherCharges, Lori and Octroi are stored amounts only; this class never
        /// adds any of them into Total_Amount or NetAmount.
        /// </summary>
        public System.Nullable<double> Transport_amt
        {
            get { return _Transport_amt; }
            set
            {
                _Transport_amt = value;
            }
        }

        public System.Nullable<double> Broker_Id
        {
            get { return _Broker_Id; }
            set
            {
                _Broker_Id = value;
            }
        }

        public string SalesNote
        {
            get { return _SalesNote; }
            set
            {
                _SalesNote = value;
            }
        }

        public string VatType
        {
            get { return _VatType; }
            set
            {
                _VatType = value;
            }
        }

        public string DeliveryTo
        {
            get { return _DeliveryTo; }
            set
            {
                _DeliveryTo = value;
            }
        }

        /// <summary>
        /// Property names here mix letter case, such as VATNetTAX beside VATNETTAXPerc. C# names
        /// are case-sensitive, so any code that maps columns to properties by name must use these
        /// exact spellings.
        /// </summary>
        public System.Nullable<double> VATNetTAX
        {
            get { return _VATNetTAX; }
            set
            {
                _VATNetTAX = value;
            }
        }

        public System.Nullable<double> VATNETTAXPerc
        {
            get { return _VATNETTAXPerc; }
            set
            {
                _VATNETTAXPerc = value;
            }
        }

        public string PreBillNoText
        {
            get { return _PreBillNoText; }
            set
            {
                _PreBillNoText = value;
            }
        }

        public string PreBillNo
        {
            get { return _PreBillNo; }
            set
            {
                _PreBillNo = value;
            }
        }

        public System.Nullable<double> VATADDNETTAXPerc
        {
            get { return _VATADDNETTAXPerc; }
            set
            {
                _VATADDNETTAXPerc = value;
            }
        }

        public System.Nullable<double> VATADDNetTAX
        {
            get { return _VATADDNetTAX; }
            set
            {
                _VATADDNetTAX = value;
            }
        }

        /// <summary>
        /// DiscPerc, CstPerc and ExcisePerc are plain stores. Nothing converts them into the
        /// matching amount fields or checks that they lie between 0 and 100, so 150 or -5 is kept
        /// as given.
        /// </summary>
        public System.Nullable<double> DiscPerc
        {
            get { return _DiscPerc; }
            set
            {
                _DiscPerc = value;
            }
        }

        public System.Nullable<double> CstPerc
        {
            get { return _CstPerc; }
            set
            {
                _CstPerc = value;
            }
        }

        public System.Nullable<double> ExcisePerc
        {
            get { return _ExcisePerc; }
            set
            {
                _ExcisePerc = value;
            }
        }

        public System.Nullable<double> ExciseRs
        {
            get { return _ExciseRs; }
            set
            {
                _ExciseRs = value;
            }
        }

        public string DeliveryAt
        {
            get { return _DeliveryAt; }
            set
            {
                _DeliveryAt = value;
            }
        }

        public string VehicleNo
        {
            get { return _VehicleNo; }
            set
            {
                _VehicleNo = value;
            }
        }

        public string LRNo
        {
            get { return _LRNo; }
            set
            {
                _LRNo = value;
            }
        }

        /// <summary>
        /// Same reordering for _LRDate. Only the first three '/' parts are used: "1/2/3/4" is 7
        /// characters, takes the date-only branch and reads as "3-2-1", with the fourth part
        /// dropped without any error.
        /// </summary>
        public string LRDate
        {
            get
            {

                if (!string.IsNullOrEmpty(_LRDate))
                {
                    if (_LRDate.Length < 11)
                    {
                        string[] _datepart = _LRDate.Split('/'); return _datepart[2] + "-" + _datepart[1] + "-" + _datepart[0];
                    }
                    else
                    {
                        string[] _Timepart = _LRDate.Split(' ');
                        string[] _datepart = _Timepart[0].Split('/');
                        string _LRDate1 = _datepart[2] + "-" + _datepart[1] + "-" + _datepart[0];
                        return _LRDate1 + " " + _Timepart[1] + " " + _Timepart[2];
                    }
                }
                return _LRDate;
            }
            set
            {
                _LRDate = value;
            }
        }

        public string TransporterName
        {
            get { return _TransporterName; }
            set
            {
                _TransporterName = value;
            }
        }

        public System.Nullable<double> CustomerFeedBack
        {
            get { return _CustomerFeedBack; }
            set
            {
                _CustomerFeedBack = value;
            }
        }

        public string BillHeading
        {
            get { return _BillHeading; }
            set
            {
                _BillHeading = value;
            }
        }

        public string BillSubject
        {
            get { return _BillSubject; }
            set
            {
                _BillSubject = value;
            }
        }

        /// <summary>
        /// Order_Id (double?) and Order_No (string) are separate fields; nothing keeps them
        /// consistent with each other or with Order_Date.
        /// </summary>
        public System.Nullable<double> Order_Id
        {
            get { return _Order_Id; }
            set
            {
                _Order_Id = value;
            }
        }

        public System.Nullable<double> OtherCharges
        {
            get { return _OtherCharges; }
            set
            {
                _OtherCharges = value;
            }
        }

        public string DocumentThrough
        {
            get { return _DocumentThrough; }
            set
            {
                _DocumentThrough = value;
            }
        }

        /// <summary>
        /// Same reordering for _Order_Date. A string of spaces passes the IsNullOrEmpty test: "   "
        /// is 3 characters, splits on '/' into a single part and throws IndexOutOfRangeException,
        /// whereas null or "" reads back unchanged.
        /// </summary>
        public string Order_Date
        {
            get
            {

                if (!string.IsNullOrEmpty(_Order_Date))
                {
                    if (_Order_Date.Length < 11)
                    {
                        string[] _datepart = _Order_Date.Split('/'); return _datepart[2] + "-" + _datepart[1] + "-" + _datepart[0];
                    }
                    else
                    {
                        string[] _Timepart = _Order_Date.Split(' ');
                        string[] _datepart = _Timepart[0].Split('/');
                        string _Order_Date1 = _datepart[2] + "-" + _datepart[1] + "-" + _datepart[0];
                        return _Order_Date1 + " " + _Timepart[1] + " " + _Timepart[2];
                    }
                }
                return _Order_Date;
            }
            set
            {
                _Order_Date = value;
            }
        }

        public string Order_No
        {
            get { return _Order_No; }
            set
            {
                _Order_No = value;
            }
        }

        /// <summary>
        /// IsDirectSales, like IsbillPaid further down, is a string rather than a bool, so any text
        /// is stored and tests on it depend on the exact spelling and case that callers use.
        /// </summary>
        public string IsDirectSales
        {
            get { return _IsDirectSales; }
            set
            {
                _IsDirectSales = value;
            }
        }

        public string Plant
        {
            get { return _Plant; }
            set
            {
                _Plant = value;
            }
        }

        public string Department
        {
            get { return _Department; }
            set
            {
                _Department = value;
            }
        }

        public string Attn1
        {
            get { return _Attn1; }
            set
            {
                _Attn1 = value;
            }
        }

        public string Attn2
        {
            get { return _Attn2; }
            set
            {
                _Attn2 = value;
            }
        }

        public string DetailBill
        {
            get { return _DetailBill; }
            set
            {
                _DetailBill = value;
            }
        }

        public string Entry
        {
            get { return _Entry; }
            set
            {
                _Entry = value;
            }
        }

        public string BillHeading1
        {
            get { return _BillHeading1; }
            set
            {
                _BillHeading1 = value;
            }
        }

        public string FONo
        {
            get { return _FONo; }
            set
            {
                _FONo = value;
            }
        }

        public System.Nullable<double> EduCessPerc
        {
            get { return _EduCessPerc; }
            set
            {
                _EduCessPerc = value;
            }
        }

        /// <summary>
        /// EduCessRs and SHEEduCessRs are not computed from their Perc partners; a caller that sets
        /// a percentage must also set the matching Rs amount.
        /// </summary>
        public System.Nullable<double> EduCessRs
        {
            get { return _EduCessRs; }
            set
            {
                _EduCessRs = value;
            }
        }

        public System.Nullable<double> SHEEduCessPerc
        {
            get { return _SHEEduCessPerc; }
            set
            {
                _SHEEduCessPerc = value;
            }
        }

        public System.Nullable<double> SHEEduCessRs
        {
            get { return _SHEEduCessRs; }
            set
            {
                _SHEEduCessRs = value;
            }
        }

        /// <summary>
        /// NoRounding is held as a double? rather than as a flag; any number is accepted, and
        /// nothing here rounds anything or checks the value.
        /// </summary>
        public System.Nullable<double> NoRounding
        {
            get { return _NoRounding; }
            set
            {
                _NoRounding = value;
            }
        }

        public string IncludingVATNotice
        {
            get { return _IncludingVATNotice; }
            set
            {
                _IncludingVATNotice = value;
            }
        }

        public string TransportMode
        {
            get { return _TransportMode; }
            set
            {
                _TransportMode = value;
            }
        }

        public string TransportAddress
        {
            get { return _TransportAddress; }
            set
            {
                _TransportAddress = value;
            }
        }

        public string TransportContact
        {
            get { return _TransportContact; }
            set
            {
                _TransportContact = value;
            }
        }

        /// <summary>
        /// Same reordering for _InsertTime. A trailing space is enough to change the branch:
        /// "25/12/2023 " is 11 characters, splits on spaces into "25/12/2023" and "", and throws at
        /// _Timepart[2] because there is no third token.
        /// </summary>
        public string InsertTime
        {
            get
            {

                if (!string.IsNullOrEmpty(_InsertTime))
                {
                    if (_InsertTime.Length < 11)
                    {
                        string[] _datepart = _InsertTime.Split('/'); return _datepart[2] + "-" + _datepart[1] + "-" + _datepart[0];
                    }
                    else
                    {
                        string[] _Timepart = _InsertTime.Split(' ');
                        string[] _datepart = _Timepart[0].Split('/');
                        string _InsertTime1 = _datepart[2] + "-" + _datepart[1] + "-" + _datepart[0];
                        return _InsertTime1 + " " + _Timepart[1] + " " + _Timepart[2];
                    }
                }
                return _InsertTime;
            }
            set
            {
                _InsertTime = value;
            }
        }

        /// <summary>
        /// Same reordering for _UpdateTime, with the same three-token rule for timestamps:
        /// "31/01/2024 11:59:59 PM" reads as "2024-01-31 11:59:59 PM". Like InsertTime, it must be
        /// stored as a day/month/year date, a time and a third token to be read without an
        /// exception.
        /// </summary>
        public string UpdateTime
        {
            get
            {

                if (!string.IsNullOrEmpty(_UpdateTime))
                {
                    if (_UpdateTime.Length < 11)
                    {
                        string[] _datepart = _UpdateTime.Split('/'); return _datepart[2] + "-" + _datepart[1] + "-" + _datepart[0];
                    }
                    else
                    {
                        string[] _Timepart = _UpdateTime.Split(' ');
                        string[] _datepart = _Timepart[0].Split('/');
                        string _UpdateTime1 = _datepart[2] + "-" + _datepart[1] + "-" + _datepart[0];
                        return _UpdateTime1 + " " + _Timepart[1] + " " + _Timepart[2];
                    }
                }
                return _UpdateTime;
            }
            set
            {
                _UpdateTime = value;
            }
        }

        public string InsertComputerName
        {
            get { return _InsertComputerName; }
            set
            {
                _InsertComputerName = value;
            }
        }

        public string UpdateComputerName
        {
            get { return _UpdateComputerName; }
            set
            {
                _UpdateComputerName = value;
            }
        }

        public string DocNo
        {
            get { return _DocNo; }
            set
            {
                _DocNo = value;
            }
        }

        public string OtherSign
        {
            get { return _OtherSign; }
            set
            {
                _OtherSign = value;
            }
        }

        public System.Nullable<double> Pkg
        {
            get { return _Pkg; }
            set
            {
                _Pkg = value;
            }
        }

        public System.Nullable<double> Doc_No
        {
            get { return _Doc_No; }
            set
            {
                _Doc_No = value;
            }
        }

        public System.Nullable<double> PurchaseBIllId
        {
            get { return _PurchaseBIllId; }
            set
            {
                _PurchaseBIllId = value;
            }
        }

        public System.Nullable<double> IGSTNETTAXPerc
        {
            get { return _IGSTNETTAXPerc; }
            set
            {
                _IGSTNETTAXPerc = value;
            }
        }

        /// <summary>
        /// Each tax percentage and amount pair here, for IGST, UGST and Cess, is stored separately,
        /// so a null percentage with a non-null amount, or the reverse, is accepted.
        /// </summary>
        public System.Nullable<double> IGSTNETTAXAmt
        {
            get { return _IGSTNETTAXAmt; }
            set
            {
                _IGSTNETTAXAmt = value;
            }
        }

        public System.Nullable<double> UGSTNETTAXPerc
        {
            get { return _UGSTNETTAXPerc; }
            set
            {
                _UGSTNETTAXPerc = value;
            }
        }

        public System.Nullable<double> UGSTNETTAXAmt
        {
            get { return _UGSTNETTAXAmt; }
            set
            {
                _UGSTNETTAXAmt = value;
            }
        }

        /// <summary>
        /// The getter returns int?, so callers must handle null before using the value as a number;
        /// any int is stored without a range check.
        /// </summary>
        public System.Nullable<int> IsApplyInGSTR1
        {
            get { return _IsApplyInGSTR1; }
            set
            {
                _IsApplyInGSTR1 = value;
            }
        }

        public string Reason
        {
            get { return _Reason; }
            set
            {
                _Reason = value;
            }
        }

        public System.Nullable<double> CessNETTAXPerc
        {
            get { return _CessNETTAXPerc; }
            set
            {
                _CessNETTAXPerc = value;
            }
        }

        public System.Nullable<double> CessNETTAXAmt
        {
            get { return _CessNETTAXAmt; }
            set
            {
                _CessNETTAXAmt = value;
            }
        }

        public string PurRtnState
        {
            get { return _PurRtnState; }
            set
            {
                _PurRtnState = value;
            }
        }

        public string Ref_No
        {
            get { return _Ref_No; }
            set
            {
                _Ref_No = value;
            }
        }

        /// <summary>
        /// Same reordering for _Ref_Date. An exception from any of these getters escapes from what
        /// looks like a plain property read. Code that reads every property in turn, such as a
        /// reflective copy or a serializer, therefore stops at the first date field holding text it
        /// cannot split.
        /// </summary>
        public string Ref_Date
        {
            get
            {

                if (!string.IsNullOrEmpty(_Ref_Date))
                {
                    if (_Ref_Date.Length < 11)
                    {
                        string[] _datepart = _Ref_Date.Split('/'); return _datepart[2] + "-" + _datepart[1] + "-" + _datepart[0];
                    }
                    else
                    {
                        string[] _Timepart = _Ref_Date.Split(' ');
                        string[] _datepart = _Timepart[0].Split('/');
                        string _Ref_Date1 = _datepart[2] + "-" + _datepart[1] + "-" + _datepart[0];
                        return _Ref_Date1 + " " + _Timepart[1] + " " + _Timepart[2];
                    }
                }
                return _Ref_Date;
            }
            set
            {
                _Ref_Date = value;
            }
        }

        /// <summary>
        /// Stores any string; the lower-case b in IsbillPaid is part of the name and must be
        /// matched exactly.
        /// </summary>
        public string IsbillPaid
        {
            get { return _IsbillPaid; }
            set
            {
                _IsbillPaid = value;
            }
        }
        
        /// <summary>
        /// The only property whose name starts in lower case; reading it returns the stored double?
        /// unchanged, null included.
        /// </summary>
        public System.Nullable<double> transfer_rowid
        {
            get { return _transfer_rowid; }
            set
            {
                _transfer_rowid = value;
            }
        }

        #endregion
    }
}
