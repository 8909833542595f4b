/*
 * Holds one purchase header record as a set of independent get/set properties, plus a table name
 * that defaults to "PurchaseMaster". Nearly every property stores its value in a private backing
 * field and returns it unchanged, with no checks, defaults or links between fields. The exceptions
 * are the five date-like strings: Bill_Date, Challan_Date, InsertTime, UpdateTime and LRDate. Each
 * stores the raw text and rebuilds it from day/month/year to year-month-day on every read, so the
 * stored value itself never changes. Each of the five getters has its own copy of that logic with
 * no shared helper, so a change to the format must be repeated in all five. No member depends on
 * another, and there is no required order of calls.
 */
namespace DBL
{
    /// <summary>
    /// One purchase bill header row. Every numeric field is a nullable double, except cformtaken
    /// and TaxablePurchase, which are nullable ints. A null means no value was supplied, which is
    /// different from zero. The four date properties (Bill_Date, Challan_Date, InsertTime,
    /// UpdateTime, LRDate) store whatever string is assigned and rewrite it on every read; a value
    /// with no '/' (already year-month-day) is read back as it is.
    /// </summary>
    public class PurchaseMasterProperty
    {
        /// <summary>
        /// Starts as "PurchaseMaster" for every new instance. It stays that way unless Table_name
        /// is assigned.
        /// </summary>
        string _Table_name = "PurchaseMaster";
        /// <summary>
        /// Inside this class the name is only returned by this getter. Nothing here reads it, so
        /// changing it affects only callers that use it.
        /// </summary>
        public string Table_name
        {
            get { return _Table_name; }
            set { _Table_name = value; }
        }


        /// <summary>
        /// Holds a row key as a nullable double. An unset key is null, not zero, so code that
        /// checks for a new row must test HasValue.
        /// </summary>
        private double? _RowId;
        public double? RowId
        {
            get { return _RowId; }
            set { _RowId = value; }
        }

        /// <summary>
        /// Kept as a string with no trimming or format check, so leading zeros and letters are
        /// preserved.
        /// </summary>
        private string _Bill_No;
        public string Bill_No
        {
            get { return _Bill_No; }
            set { _Bill_No = value; }
        }


        private string _Bill_Date;
        public string Bill_Date
        {
            get 
            {
                // A null or empty value, or one with no '/' (already year-month-day), is returned
                // unchanged instead of being split.
                if (string.IsNullOrEmpty(_Bill_Date) || !_Bill_Date.Contains("/"))
                    return _Bill_Date;

                // Ten characters or fewer means date only. "05/03/2017" becomes "2017-03-05".
                // Parts are not padded, so "5/3/2017" becomes "2017-3-5".
                if (_Bill_Date.Length < 11)
                {
                    // Indexes [2] and [0] need at least two slashes. "05/03" throws
                    // IndexOutOfRangeException on read. Parts after the third are dropped, so
                    // "1/2/3/4" reads as "3-2-1".
                    string[] newSplit = _Bill_Date.Split('/');
                    // The date is built by joining text parts, not by parsing. A value such as
                    // "31/02/2017" therefore reads as "2017-02-31" with no date check. A value
                    // already year first, such as "2017/03/05", reads as "05-03-2017" because only
                    // the part order is reversed.
                    string _newDate = newSplit[2] + "-" + newSplit[1] + "-" + newSplit[0]; return _newDate;
                }
                else
                {
                    // Longer values are the date and what follows its first space, kept as it
                    // is: "05/03/2017 10:15:00 AM" becomes "2017-03-05 10:15:00 AM" and
                    // "05/03/2017 14:15" becomes "2017-03-05 14:15".
                    string[] newSplitDt = _Bill_Date.Split(' ');
                    // Only the text before the first space is split on '/'. Slashes after that
                    // space are kept as they are in the time part.
                    string[] newSplit = newSplitDt[0].Split('/');
                    // Split(' ') keeps empty entries, so Join with start 1 rebuilds everything
                    // after the first space exactly, including doubled spaces. If there is no
                    // space, the count is 0 and Join returns "". For example, "05/03/2017Z" is 11
                    // characters and reads as "2017Z-03-05 " with a trailing space.
                    string _newDate = newSplit[2] + "-" + newSplit[1] + "-" + newSplit[0] + " " + string.Join(" ", newSplitDt, 1, newSplitDt.Length - 1);
                    return _newDate;
                }
            }
            // Stored as given with no check. The expected format is checked only when the value is
            // read, so a bad value fails at read time, not here. The year-month-day output may be
            // assigned back: it has no slashes and reads back unchanged.
            set
            {
                _Bill_Date = value;
            }
        }


        /// <summary>
        /// Plain string with no link to Challan_Date. Either one can be set without the other.
        /// </summary>
        private string _Challan_No;
        public string Challan_No
        {
            get { return _Challan_No; }
            set { _Challan_No = value; }
        }


        private string _Challan_Date;
        public string Challan_Date
        {
            // Uses the same day/month/year to year-month-day rewrite as Bill_Date. Null or empty
            // is returned as is. Ten characters or fewer is treated as a date only. Longer values
            // are a date and a time separated by a space.
            get
            {
                // Same guard as Bill_Date. A stored "2016-11-12" has no '/', so it skips both
                // branches and is returned as it is.
                if (string.IsNullOrEmpty(_Challan_Date) || !_Challan_Date.Contains("/"))
                    return _Challan_Date;

                // "12/11/2016" is returned as "2016-11-12".
                if (_Challan_Date.Length < 11)
                {
                    // Needs two slashes here too. "12/11" throws IndexOutOfRangeException when
                    // read, not when set.
                    string[] newSplit = _Challan_Date.Split('/');
                    string _newDate = newSplit[2] + "-" + newSplit[1] + "-" + newSplit[0]; return _newDate;
                }
                else
                {
                    // "12/11/2016 09:30:00 PM" is returned as "2016-11-12 09:30:00 PM".
                    string[] newSplitDt = _Challan_Date.Split(' ');
                    // The date is the text before the first space. Any further spaces stay in the
                    // part that is re-joined after it.
                    string[] newSplit = newSplitDt[0].Split('/');
                    string _newDate = newSplit[2] + "-" + newSplit[1] + "-" + newSplit[0] + " " + string.Join(" ", newSplitDt, 1, newSplitDt.Length - 1);
                    return _newDate;
                }
            }
            // Any string is accepted and kept raw, including null. Formatting happens only on
            // read.
            set
            {
                _Challan_Date = value;
            }
        }

        /// <summary>
        /// Account references in this class are nullable doubles, not ints. Comparisons with
        /// integer keys need a cast or conversion by the caller.
        /// </summary>
        private double? _Account_Id;
        public double? Account_Id
        {
            get { return _Account_Id; }
            set { _Account_Id = value; }
        }


        /// <summary>
        /// Total_Amount, Discount and NetAmount are stored separately. Nothing here computes
        /// NetAmount from the other two, so callers must keep them consistent.
        /// </summary>
        private double? _Total_Amount;
        public double? Total_Amount
        {
            get { return _Total_Amount; }
            set { _Total_Amount = value; }
        }


        private double? _Discount;
        public double? Discount
        {
            get { return _Discount; }
            set { _Discount = value; }
        }


        private double? _NetAmount;
        public double? NetAmount
        {
            get { return _NetAmount; }
            set { _NetAmount = value; }
        }


        /// <summary>
        /// Plain nullable value with no range check. Negative numbers are accepted.
        /// </summary>
        private double? _Lori;
        public double? Lori
        {
            get { return _Lori; }
            set { _Lori = value; }
        }


        private double? _Octroi;
        public double? Octroi
        {
            get { return _Octroi; }
            set { _Octroi = value; }
        }


        /// <summary>
        /// Cst_Charge, Cst_ChargeRs and CstPerc are three separate fields. Setting one never
        /// updates the others.
        /// </summary>
        private double? _Cst_Charge;
        public double? Cst_Charge
        {
            get { return _Cst_Charge; }
            set { _Cst_Charge = value; }
        }



        /// <summary>
        /// Plain nullable double. Null stays distinct from 0.
        /// </summary>
        private double? _Gst_Charge;
        public double? Gst_Charge
        {
            get { return _Gst_Charge; }
            set { _Gst_Charge = value; }
        }


        /// <summary>
        /// Stored as given. It is not derived from RowId or any other field.
        /// </summary>
        private double? _Account_Transaction_Id;
        public double? Account_Transaction_Id
        {
            get { return _Account_Transaction_Id; }
            set { _Account_Transaction_Id = value; }
        }



        /// <summary>
        /// User_Id, Year_Id and Comp_Id are independent nullable doubles. The class does not check
        /// that they are set before use.
        /// </summary>
        private double? _User_Id;
        public double? User_Id
        {
            get { return _User_Id; }
            set { _User_Id = value; }
        }


        private double? _Year_Id;
        public double? Year_Id
        {
            get { return _Year_Id; }
            set { _Year_Id = value; }
        }


        private double? _Comp_Id;
        public double? Comp_Id
        {
            get { return _Comp_Id; }
            set { _Comp_Id = value; }
        }


        /// <summary>
        /// A double, so fractional days are accepted as given.
        /// </summary>
        private double? _Due_Day;
        public double? Due_Day
        {
            get { return _Due_Day; }
            set { _Due_Day = value; }
        }


        /// <summary>
        /// Numeric field, separate from the string CashOrCredit. The two are not kept in step by
        /// this class.
        /// </summary>
        private double? _CashCredit;
        public double? CashCredit
        {
            get { return _CashCredit; }
            set { _CashCredit = value; }
        }


        /// <summary>
        /// Stored separately from Cst_Charge and CstPerc. No total or percentage is calculated
        /// here.
        /// </summary>
        private double? _Cst_ChargeRs;
        public double? Cst_ChargeRs
        {
            get { return _Cst_ChargeRs; }
            set { _Cst_ChargeRs = value; }
        }


        private double? _CstCashPerc;
        public double? CstCashPerc
        {
            get { return _CstCashPerc; }
            set { _CstCashPerc = value; }
        }


        /// <summary>
        /// Plain nullable double reference. Null means none supplied.
        /// </summary>
        private double? _GoDown_Id;
        public double? GoDown_Id
        {
            get { return _GoDown_Id; }
            set { _GoDown_Id = value; }
        }


        /// <summary>
        /// The Manufacturer_ properties are plain strings with no length or format checks.
        /// </summary>
        private string _Manufacturer_Name;
        public string Manufacturer_Name
        {
            get { return _Manufacturer_Name; }
            set { _Manufacturer_Name = value; }
        }


        private string _Manufacturer_Address;
        public string Manufacturer_Address
        {
            get { return _Manufacturer_Address; }
            set { _Manufacturer_Address = value; }
        }


        private string _Manufacturer_RegNo;
        public string Manufacturer_RegNo
        {
            get { return _Manufacturer_RegNo; }
            set { _Manufacturer_RegNo = value; }
        }


        private string _Manufacturer_Division;
        public string Manufacturer_Division
        {
            get { return _Manufacturer_Division; }
            set { _Manufacturer_Division = value; }
        }


        private string _Manufacturer_Range;
        public string Manufacturer_Range
        {
            get { return _Manufacturer_Range; }
            set { _Manufacturer_Range = value; }
        }


        /// <summary>
        /// Held as a string, not a number, so any text is accepted.
        /// </summary>
        private string _Manufacturer_ComiRate;
        public string Manufacturer_ComiRate
        {
            get { return _Manufacturer_ComiRate; }
            set { _Manufacturer_ComiRate = value; }
        }


        private string _Manufacturer_ECCNo;
        public string Manufacturer_ECCNo
        {
            get { return _Manufacturer_ECCNo; }
            set { _Manufacturer_ECCNo = value; }
        }


        /// <summary>
        /// Nullable double with no calculation behind it.
        /// </summary>
        private double? _AsseValue;
        public double? AsseValue
        {
            get { return _AsseValue; }
            set { _AsseValue = value; }
        }


        /// <summary>
        /// Purchase_RateOfDuty, Purchase_DutyPerUnit and Purchase_DutyPaid are independent. None is
        /// computed from another.
        /// </summary>
        private double? _Purchase_RateOfDuty;
        public double? Purchase_RateOfDuty
        {
            get { return _Purchase_RateOfDuty; }
            set { _Purchase_RateOfDuty = value; }
        }


        private double? _Purchase_DutyPerUnit;
        public double? Purchase_DutyPerUnit
        {
            get { return _Purchase_DutyPerUnit; }
            set { _Purchase_DutyPerUnit = value; }
        }


        private double? _Purchase_DutyPaid;
        public double? Purchase_DutyPaid
        {
            get { return _Purchase_DutyPaid; }
            set { _Purchase_DutyPaid = value; }
        }


        /// <summary>
        /// A nullable double, named as it stands. Any numeric value is accepted.
        /// </summary>
        private double? _SupplierOrManufaturer;
        public double? SupplierOrManufaturer
        {
            get { return _SupplierOrManufaturer; }
            set { _SupplierOrManufaturer = value; }
        }


        /// <summary>
        /// Purchase_InvoiceNO, Purchase_EntryNO and Purchase_PageNO are strings. Values with
        /// leading zeros or letters are kept as they are.
        /// </summary>
        private string _Purchase_InvoiceNO;
        public string Purchase_InvoiceNO
        {
            get { return _Purchase_InvoiceNO; }
            set { _Purchase_InvoiceNO = value; }
        }


        private string _Purchase_EntryNO;
        public string Purchase_EntryNO
        {
            get { return _Purchase_EntryNO; }
            set { _Purchase_EntryNO = value; }
        }


        private string _Purchase_PageNO;
        public string Purchase_PageNO
        {
            get { return _Purchase_PageNO; }
            set { _Purchase_PageNO = value; }
        }


        /// <summary>
        /// Separate from Account_Id and the Acc1 to Acc5 ids. Each has its own field.
        /// </summary>
        private double? _PurchaseAccount_ID;
        public double? PurchaseAccount_ID
        {
            get { return _PurchaseAccount_ID; }
            set { _PurchaseAccount_ID = value; }
        }


        /// <summary>
        /// Free text kept as given. Null is allowed.
        /// </summary>
        private string _Remarks;
        public string Remarks
        {
            get { return _Remarks; }
            set { _Remarks = value; }
        }


        /// <summary>
        /// Acc1, Acc2 and Acc3 each have four fields: an id, a CashPerc, a Value and an INRs
        /// amount. All are stored independently.
        /// </summary>
        private double? _Acc1_Account_ID;
        public double? Acc1_Account_ID
        {
            get { return _Acc1_Account_ID; }
            set { _Acc1_Account_ID = value; }
        }


        private double? _Acc2_Account_ID;
        public double? Acc2_Account_ID
        {
            get { return _Acc2_Account_ID; }
            set { _Acc2_Account_ID = value; }
        }


        private double? _Acc3_Account_ID;
        public double? Acc3_Account_ID
        {
            get { return _Acc3_Account_ID; }
            set { _Acc3_Account_ID = value; }
        }


        /// <summary>
        /// The CashPerc value is kept raw. Nothing here multiplies it against a Value or checks its
        /// range.
        /// </summary>
        private double? _Acc1CashPerc;
        public double? Acc1CashPerc
        {
            get { return _Acc1CashPerc; }
            set { _Acc1CashPerc = value; }
        }


        private double? _Acc2CashPerc;
        public double? Acc2CashPerc
        {
            get { return _Acc2CashPerc; }
            set { _Acc2CashPerc = value; }
        }


        private double? _Acc3CashPerc;
        public double? Acc3CashPerc
        {
            get { return _Acc3CashPerc; }
            set { _Acc3CashPerc = value; }
        }


        /// <summary>
        /// Stored apart from Acc1CashPerc. A caller that derives one from the other must set both.
        /// </summary>
        private double? _Acc1Value;
        public double? Acc1Value
        {
            get { return _Acc1Value; }
            set { _Acc1Value = value; }
        }


        private double? _Acc2Value;
        public double? Acc2Value
        {
            get { return _Acc2Value; }
            set { _Acc2Value = value; }
        }


        private double? _Acc3Value;
        public double? Acc3Value
        {
            get { return _Acc3Value; }
            set { _Acc3Value = value; }
        }


        /// <summary>
        /// The INRs amounts are plain nullable doubles with no link to the matching Value fields.
        /// </summary>
        private double? _Acc1INRs;
        public double? Acc1INRs
        {
            get { return _Acc1INRs; }
            set { _Acc1INRs = value; }
        }


        private double? _Acc2INRs;
        public double? Acc2INRs
        {
            get { return _Acc2INRs; }
            set { _Acc2INRs = value; }
        }


        private double? _Acc3INRs;
        public double? Acc3INRs
        {
            get { return _Acc3INRs; }
            set { _Acc3INRs = value; }
        }


        /// <summary>
        /// Acc4 and Acc5 have only an id field, without the percentage, value and amount fields
        /// that Acc1 to Acc3 carry.
        /// </summary>
        private double? _Acc4_Account_ID;
        public double? Acc4_Account_ID
        {
            get { return _Acc4_Account_ID; }
            set { _Acc4_Account_ID = value; }
        }


        private double? _Acc5_Account_ID;
        public double? Acc5_Account_ID
        {
            get { return _Acc5_Account_ID; }
            set { _Acc5_Account_ID = value; }
        }


        /// <summary>
        /// Plain nullable amount. It is not summed from other fields.
        /// </summary>
        private double? _CashTransAmt;
        public double? CashTransAmt
        {
            get { return _CashTransAmt; }
            set { _CashTransAmt = value; }
        }


        /// <summary>
        /// Stored as a nullable double like the other references.
        /// </summary>
        private double? _form_ID;
        public double? form_ID
        {
            get { return _form_ID; }
            set { _form_ID = value; }
        }


        /// <summary>
        /// Numeric reference, separate from the string TransporterName. Both can be set
        /// independently.
        /// </summary>
        private double? _Transport_Id;
        public double? Transport_Id
        {
            get { return _Transport_Id; }
            set { _Transport_Id = value; }
        }


        /// <summary>
        /// Plain nullable amount.
        /// </summary>
        private double? _Transport_amt;
        public double? Transport_amt
        {
            get { return _Transport_amt; }
            set { _Transport_amt = value; }
        }


        /// <summary>
        /// Nullable reference with no check.
        /// </summary>
        private double? _Broker_Id;
        public double? Broker_Id
        {
            get { return _Broker_Id; }
            set { _Broker_Id = value; }
        }


        /// <summary>
        /// Separate from Account_Id and PurchaseAccount_ID.
        /// </summary>
        private double? _Cash_Account_Id;
        public double? Cash_Account_Id
        {
            get { return _Cash_Account_Id; }
            set { _Cash_Account_Id = value; }
        }


        /// <summary>
        /// Free text with no limit applied here.
        /// </summary>
        private string _PurchaseNote;
        public string PurchaseNote
        {
            get { return _PurchaseNote; }
            set { _PurchaseNote = value; }
        }


        /// <summary>
        /// VatType and VATCalc are strings. Any text is accepted and nothing here interprets it.
        /// </summary>
        private string _VatType;
        public string VatType
        {
            get { return _VatType; }
            set { _VatType = value; }
        }


        /// <summary>
        /// Each VAT percentage has its own amount field. The amount is not computed from the
        /// percentage here.
        /// </summary>
        private double? _VATNETTAXPerc;
        public double? VATNETTAXPerc
        {
            get { return _VATNETTAXPerc; }
            set { _VATNETTAXPerc = value; }
        }


        private double? _VATNetTAX;
        public double? VATNetTAX
        {
            get { return _VATNetTAX; }
            set { _VATNetTAX = value; }
        }


        /// <summary>
        /// The ADD pair is stored separately from VATNETTAXPerc and VATNetTAX.
        /// </summary>
        private double? _VATADDNETTAXPerc;
        public double? VATADDNETTAXPerc
        {
            get { return _VATADDNETTAXPerc; }
            set { _VATADDNETTAXPerc = value; }
        }


        private double? _VATADDNetTAX;
        public double? VATADDNetTAX
        {
            get { return _VATADDNetTAX; }
            set { _VATADDNetTAX = value; }
        }


        /// <summary>
        /// String form, kept apart from the numeric CashCredit.
        /// </summary>
        private string _CashOrCredit;
        public string CashOrCredit
        {
            get { return _CashOrCredit; }
            set { _CashOrCredit = value; }
        }


        /// <summary>
        /// DiscPerc sits beside Discount, and DiscPer2 and DiscAmt2 form a second pair. No discount
        /// is calculated here.
        /// </summary>
        private double? _DiscPerc;
        public double? DiscPerc
        {
            get { return _DiscPerc; }
            set { _DiscPerc = value; }
        }


        private double? _CstPerc;
        public double? CstPerc
        {
            get { return _CstPerc; }
            set { _CstPerc = value; }
        }


        /// <summary>
        /// The Excise and ExciseCess percentages and Rs amounts are four independent fields.
        /// </summary>
        private double? _ExcisePerc;
        public double? ExcisePerc
        {
            get { return _ExcisePerc; }
            set { _ExcisePerc = value; }
        }


        private double? _ExciseRs;
        public double? ExciseRs
        {
            get { return _ExciseRs; }
            set { _ExciseRs = value; }
        }


        private double? _ExciseCessPerc;
        public double? ExciseCessPerc
        {
            get { return _ExciseCessPerc; }
            set { _ExciseCessPerc = value; }
        }


        private double? _ExciseCessRs;
        public double? ExciseCessRs
        {
            get { return _ExciseCessRs; }
            set { _ExciseCessRs = value; }
        }


        /// <summary>
        /// The Imp charge fields are plain nullable amounts. They are not totalled here.
        /// </summary>
        private double? _ImpBankCharges;
        public double? ImpBankCharges
        {
            get { return _ImpBankCharges; }
            set { _ImpBankCharges = value; }
        }


        private double? _ImpCustomDuty;
        public double? ImpCustomDuty
        {
            get { return _ImpCustomDuty; }
            set { _ImpCustomDuty = value; }
        }


        private double? _ImpTransportCharges;
        public double? ImpTransportCharges
        {
            get { return _ImpTransportCharges; }
            set { _ImpTransportCharges = value; }
        }


        private double? _ImpCNFCharges;
        public double? ImpCNFCharges
        {
            get { return _ImpCNFCharges; }
            set { _ImpCNFCharges = value; }
        }


        /// <summary>
        /// Numeric amount, separate from the string OtherSign.
        /// </summary>
        private double? _OtherCharges;
        public double? OtherCharges
        {
            get { return _OtherCharges; }
            set { _OtherCharges = value; }
        }


        /// <summary>
        /// Held as a string, so the stored text is whatever the caller assigns.
        /// </summary>
        private string _IsDirectPurchase;
        public string IsDirectPurchase
        {
            get { return _IsDirectPurchase; }
            set { _IsDirectPurchase = value; }
        }


        private string _VATCalc;
        public string VATCalc
        {
            get { return _VATCalc; }
            set { _VATCalc = value; }
        }


        private string _InsertTime;
        public string InsertTime
        {
            // The audit stamp is read back as year-month-day, with the time after it kept
            // unchanged when present. "01/04/2018 11:05:10 AM" reads as "2018-04-01 11:05:10 AM".
            get
            {
                // A stamp already written as "2018-04-01 11:05:10" has no '/' and is returned
                // without change.
                if (string.IsNullOrEmpty(_InsertTime) || !_InsertTime.Contains("/"))
                    return _InsertTime;

                if (_InsertTime.Length < 11)
                {
                    // Parts are not padded: "1/4/2018" reads as "2018-4-1".
                    string[] newSplit = _InsertTime.Split('/');
                    string _newDate = newSplit[2] + "-" + newSplit[1] + "-" + newSplit[0]; return _newDate;
                }
                else
                {
                    // Splitting on a single space puts the time and any AM/PM marker in the
                    // entries after index 0.
                    string[] newSplitDt = _InsertTime.Split(' ');
                    string[] newSplit = newSplitDt[0].Split('/');
                    string _newDate = newSplit[2] + "-" + newSplit[1] + "-" + newSplit[0] + " " + string.Join(" ", newSplitDt, 1, newSplitDt.Length - 1);
                    return _newDate;
                }
            }
            // Kept raw. A short stamp with fewer than two slashes fails only when read.
            set
            {
                _InsertTime = value;
            }
        }


        private string _UpdateTime;
        public string UpdateTime
        {
            get
            {
                // Same guard as InsertTime. Null and empty values come back as they were stored.
                if (string.IsNullOrEmpty(_UpdateTime) || !_UpdateTime.Contains("/"))
                    return _UpdateTime;

                if (_UpdateTime.Length < 11)
                {
                    // "30/06" with one slash throws IndexOutOfRangeException here.
                    string[] newSplit = _UpdateTime.Split('/');
                    string _newDate = newSplit[2] + "-" + newSplit[1] + "-" + newSplit[0]; return _newDate;
                }
                else
                {
                    // "30/06/2019 04:00:00 PM" reads as "2019-06-30 04:00:00 PM".
                    string[] newSplitDt = _UpdateTime.Split(' ');
                    string[] newSplit = newSplitDt[0].Split('/');
                    string _newDate = newSplit[2] + "-" + newSplit[1] + "-" + newSplit[0] + " " + string.Join(" ", newSplitDt, 1, newSplitDt.Length - 1);
                    return _newDate;
                }
            }
            // A stamp with '/' is taken as day/month/year; one without is read back as it is.
            set
            {
                _UpdateTime = value;
            }
        }

        /// <summary>
        /// InsertComputerName and UpdateComputerName are plain strings. The class does not fill
        /// them in on its own.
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
        /// This string field is separate from the nullable double Doc_No. Setting one leaves the
        /// other unchanged.
        /// </summary>
        private string _DocNo;
        public string DocNo
        {
            get { return _DocNo; }
            set { _DocNo = value; }
        }


        private string _OtherSign;
        public string OtherSign
        {
            get { return _OtherSign; }
            set { _OtherSign = value; }
        }


        /// <summary>
        /// Percentage and Rs amount stored as an independent pair.
        /// </summary>
        private double? _SHEEduCessPerc;
        public double? SHEEduCessPerc
        {
            get { return _SHEEduCessPerc; }
            set { _SHEEduCessPerc = value; }
        }


        private double? _SHEEduCessRs;
        public double? SHEEduCessRs
        {
            get { return _SHEEduCessRs; }
            set { _SHEEduCessRs = value; }
        }


        /// <summary>
        /// Free text, separate from Transport_Id.
        /// </summary>
        private string _TransporterName;
        public string TransporterName
        {
            get { return _TransporterName; }
            set { _TransporterName = value; }
        }


        /// <summary>
        /// DocumentThrough, DeliveryAt, LRNo and VehicleNo are plain strings with no checks.
        /// </summary>
        private string _DocumentThrough;
        public string DocumentThrough
        {
            get { return _DocumentThrough; }
            set { _DocumentThrough = value; }
        }


        private string _DeliveryAt;
        public string DeliveryAt
        {
            get { return _DeliveryAt; }
            set { _DeliveryAt = value; }
        }


        private string _LRNo;
        public string LRNo
        {
            get { return _LRNo; }
            set { _LRNo = value; }
        }


        private string _VehicleNo;
        public string VehicleNo
        {
            get { return _VehicleNo; }
            set { _VehicleNo = value; }
        }


        private string _LRDate;
        public string LRDate
        {
            // The LR date uses the same rewrite. Empty is passed through. A date only is reversed.
            // A date and time have only the date part reversed.
            get
            {
                // Null or empty, or any value without '/', is returned as it is.
                if (string.IsNullOrEmpty(_LRDate) || !_LRDate.Contains("/"))
                    return _LRDate;

                if (_LRDate.Length < 11)
                {
                    // "5/6/2019" reads as "2019-6-5". A value with one slash throws
                    // IndexOutOfRangeException.
                    string[] newSplit = _LRDate.Split('/');
                    string _newDate = newSplit[2] + "-" + newSplit[1] + "-" + newSplit[0]; return _newDate;
                }
                else
                {
                    // Longer values keep everything after the first space, so "05/06/2019 10:00"
                    // reads as "2019-06-05 10:00".
                    string[] newSplitDt = _LRDate.Split(' ');
                    string[] newSplit = newSplitDt[0].Split('/');
                    string _newDate = newSplit[2] + "-" + newSplit[1] + "-" + newSplit[0] + " " + string.Join(" ", newSplitDt, 1, newSplitDt.Length - 1);
                    return _newDate;
                }
            }
            // The raw value is kept. A value without '/' is read back as it is.
            set
            {
                _LRDate = value;
            }
        }


        /// <summary>
        /// TdsPerc and TdsAmt are stored separately. The amount is not derived from the percentage.
        /// </summary>
        private double? _TdsPerc;
        public double? TdsPerc
        {
            get { return _TdsPerc; }
            set { _TdsPerc = value; }
        }


        private double? _TdsAmt;
        public double? TdsAmt
        {
            get { return _TdsAmt; }
            set { _TdsAmt = value; }
        }


        /// <summary>
        /// A second discount pair, apart from DiscPerc and Discount.
        /// </summary>
        private double? _DiscPer2;
        public double? DiscPer2
        {
            get { return _DiscPer2; }
            set { _DiscPer2 = value; }
        }


        private double? _DiscAmt2;
        public double? DiscAmt2
        {
            get { return _DiscAmt2; }
            set { _DiscAmt2 = value; }
        }


        /// <summary>
        /// Nullable double, so fractional counts are accepted.
        /// </summary>
        private double? _Pkg;
        public double? Pkg
        {
            get { return _Pkg; }
            set { _Pkg = value; }
        }


        /// <summary>
        /// Numeric document number, separate from the string DocNo.
        /// </summary>
        private double? _Doc_No;
        public double? Doc_No
        {
            get { return _Doc_No; }
            set { _Doc_No = value; }
        }


        /// <summary>
        /// One of the two int fields. It holds whole numbers only, and null when unset.
        /// </summary>
        private int? _cformtaken;
        public int? cformtaken
        {
            get { return _cformtaken; }
            set { _cformtaken = value; }
        }


        /// <summary>
        /// The swachhbharat percentage and amount are independent fields.
        /// </summary>
        private double? _swachhbharatAmt;
        public double? swachhbharatAmt
        {
            get { return _swachhbharatAmt; }
            set { _swachhbharatAmt = value; }
        }


        private double? _swachhbharatper;
        public double? swachhbharatper
        {
            get { return _swachhbharatper; }
            set { _swachhbharatper = value; }
        }


        /// <summary>
        /// The KrishiKalyan percentage and amount are independent fields.
        /// </summary>
        private double? _KrishiKalyanAmt;
        public double? KrishiKalyanAmt
        {
            get { return _KrishiKalyanAmt; }
            set { _KrishiKalyanAmt = value; }
        }


        private double? _KrishiKalyanper;
        public double? KrishiKalyanper
        {
            get { return _KrishiKalyanper; }
            set { _KrishiKalyanper = value; }
        }


        /// <summary>
        /// A nullable double rather than a bool, so any number can be stored.
        /// </summary>
        private double? _NoRounding;
        public double? NoRounding
        {
            get { return _NoRounding; }
            set { _NoRounding = value; }
        }


        /// <summary>
        /// IGST and UGST each have a percentage and an amount, all stored separately.
        /// </summary>
        private double? _IGSTNETTAXPerc;
        public double? IGSTNETTAXPerc
        {
            get { return _IGSTNETTAXPerc; }
            set { _IGSTNETTAXPerc = value; }
        }


        private double? _IGSTNETTAXAmt;
        public double? IGSTNETTAXAmt
        {
            get { return _IGSTNETTAXAmt; }
            set { _IGSTNETTAXAmt = value; }
        }


        private double? _UGSTNETTAXPerc;
        public double? UGSTNETTAXPerc
        {
            get { return _UGSTNETTAXPerc; }
            set { _UGSTNETTAXPerc = value; }
        }


        private double? _UGSTNETTAXAmt;
        public double? UGSTNETTAXAmt
        {
            get { return _UGSTNETTAXAmt; }
            set { _UGSTNETTAXAmt = value; }
        }


        /// <summary>
        /// Free text with no check against any list.
        /// </summary>
        private string _PurchaseState;
        public string PurchaseState
        {
            get { return _PurchaseState; }
            set { _PurchaseState = value; }
        }


        /// <summary>
        /// The Cess percentage and amount are kept independently.
        /// </summary>
        private double? _CessNETTAXPerc;
        public double? CessNETTAXPerc
        {
            get { return _CessNETTAXPerc; }
            set { _CessNETTAXPerc = value; }
        }


        private double? _CessNETTAXAmt;
        public double? CessNETTAXAmt
        {
            get { return _CessNETTAXAmt; }
            set { _CessNETTAXAmt = value; }
        }


        /// <summary>
        /// Nullable int, so only whole numbers can be stored.
        /// </summary>
        private int? _TaxablePurchase;
        public int? TaxablePurchase
        {
            get { return _TaxablePurchase; }
            set { _TaxablePurchase = value; }
        }


        /// <summary>
        /// A nullable double, not a bool. Callers must agree on the numbers they use.
        /// </summary>
        private double? _IsReverseCharge;
        public double? IsReverseCharge
        {
            get { return _IsReverseCharge; }
            set { _IsReverseCharge = value; }
        }

        #region Sync Modify

        /// <summary>
        /// Separate from RowId. Setting one never changes the other.
        /// </summary>
        private double? _transfer_rowid;
        public double? transfer_rowid
        {
            get { return _transfer_rowid; }
            set { _transfer_rowid = value; }
        }

        #endregion
    }
}
