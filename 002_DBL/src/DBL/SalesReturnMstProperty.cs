/*
 * Holds one sales return header as a set of get/set properties, with a table name string kept
 * alongside. Most values are nullable doubles or strings. They are stored exactly as assigned;
 * nothing here validates or computes them, or links one property to another. The five date-like
 * properties (Bill_Date, Challan_Date, InsertTime, UpdateTime, Ref_Date) are different: they store
 * the raw text but reformat it on every read, turning a slash-separated day/month/year string into
 * year-month-day order. Callers must therefore assign dates in day-first slash form, since the
 * getters pick the split parts by position without checking how many there are.
 */
using System;

namespace DBL
{
    /// <summary>
    /// There is no constructor. A new instance has every value null except Table_name, and it is
    /// filled only through the setters.
    /// </summary>
    public class SalesReturnMstProperty
    {
        /// <summary>
        /// _Table_name starts as "SalesReturnMst" for every instance. The setter accepts any value,
        /// including null, and replaces it only for that one object.
        /// </summary>
        private string _Table_name = "SalesReturnMst";
        public string Table_name
        {
            get { return _Table_name; }
            set { _Table_name = value; }
        }

        /// <summary>
        /// RowId is nullable, so a record that has never been given an id reads back as null rather
        /// than 0. Callers can test HasValue to tell the two apart.
        /// </summary>
        private double? _RowId;
        public double? RowId
        {
            get { return _RowId; }
            set { _RowId = value; }
        }
        private string _Bill_No;
        public string Bill_No
        {
            get { return _Bill_No; }
            set { _Bill_No = value; }
        }
        /// <summary>
        /// _Bill_Date holds the text exactly as set. Only the getter below reshapes it, so a read
        /// never changes the stored form and repeated reads give the same answer.
        /// </summary>
        private string _Bill_Date;
        public string Bill_Date
        {
            get
            {
                // Null and empty both skip reformatting and come back unchanged: an unset date
                // reads as null and an empty one as an empty string.
                if (!string.IsNullOrEmpty(this._Bill_Date))
                {
                    // A length under 11 selects the date-only path. "dd/MM/yyyy" is exactly 10
                    // characters, while a value with a time part appended is longer and falls to
                    // the else branch.
                    if (this._Bill_Date.Length < 11)
                    {
                        // Parts are taken by position (day at 0, month at 1, year at 2) and joined
                        // in reverse with hyphens, so "05/03/2021" gives "2021-03-05". No padding
                        // is added, so "5/3/2021" gives "2021-3-5". A value with fewer than two
                        // slashes, such as an already converted "2021-03-05", leaves the array too
                        // short, and reading it throws IndexOutOfRangeException.
                        string[] _temp1 = this._Bill_Date.Split('/');
                        return (_temp1[2] + "-" + _temp1[1] + "-" + _temp1[0]);
                    }
                    else
                    {
                        // The longer form is split on single spaces into a date token and two more
                        // tokens. The date token is reversed as above, and tokens 1 and 2 are
                        // appended with single spaces, so "05/03/2021 10:15:00 AM" becomes
                        // "2021-03-05 10:15:00 AM". Input with fewer than two spaces throws
                        // IndexOutOfRangeException, and any token after the third is dropped from
                        // the result.
                        string[] _temp1 = this._Bill_Date.Split(' ');
                        string[] _temp2 = _temp1[0].Split('/');
                        string _date = (_temp2[2] + "-" + _temp2[1] + "-" + _temp2[0]);
                        return _date + " " + _temp1[1] + " " + _temp1[2];
                    }
                }
                else
                {
                    return this._Bill_Date;
                }
            }
            // The setter does no conversion. Assigning the getter's own output back stores
            // year-first text that the next read cannot split by slashes.
            set { _Bill_Date = value; }
        }
        private string _Challan_No;
        public string Challan_No
        {
            get { return _Challan_No; }
            set { _Challan_No = value; }
        }
        private string _Challan_Date;
        /// <summary>
        /// Challan_Date repeats Bill_Date's read-time conversion line for line. A change to the
        /// date handling has to be made in all five copies (Bill_Date, Challan_Date, InsertTime,
        /// UpdateTime and Ref_Date) to keep them behaving alike.
        /// </summary>
        public string Challan_Date
        {
            get
            {
                if (!string.IsNullOrEmpty(this._Challan_Date))
                {
                    if (this._Challan_Date.Length < 11)
                    {
                        string[] _temp1 = this._Challan_Date.Split('/');
                        return (_temp1[2] + "-" + _temp1[1] + "-" + _temp1[0]);
                    }
                    else
                    {
                        string[] _temp1 = this._Challan_Date.Split(' ');
                        string[] _temp2 = _temp1[0].Split('/');
                        string _date = (_temp2[2] + "-" + _temp2[1] + "-" + _temp2[0]);
                        return _date + " " + _temp1[1] + " " + _temp1[2];
                    }
                }
                else
                {
                    return this._Challan_Date;
                }
            }
            set { _Challan_Date = value; }
        }
        /// <summary>
        /// Like the other ids in this class, Account_Id is a nullable double, not an integer type.
        /// Whole-number ids are held as doubles, and any conversion is left to the code that reads
        /// them.
        /// </summary>
        private double? _Account_Id;
        public double? Account_Id
        {
            get { return _Account_Id; }
            set { _Account_Id = value; }
        }
        /// <summary>
        /// Total_Amount, Discount and NetAmount are stored independently. No property here derives
        /// NetAmount from the other two, so whoever fills the record must keep them consistent.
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
        private double? _Cst_Charge;
        public double? Cst_Charge
        {
            get { return _Cst_Charge; }
            set { _Cst_Charge = value; }
        }
        private double? _Gst_Charge;
        public double? Gst_Charge
        {
            get { return _Gst_Charge; }
            set { _Gst_Charge = value; }
        }
        private double? _Account_Transaction_Id;
        public double? Account_Transaction_Id
        {
            get { return _Account_Transaction_Id; }
            set { _Account_Transaction_Id = value; }
        }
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
        private double? _Due_Day;
        public double? Due_Day
        {
            get { return _Due_Day; }
            set { _Due_Day = value; }
        }
        /// <summary>
        /// CashCredit is numeric. The text property CashOrCredit further down is a separate slot,
        /// and neither is copied into the other.
        /// </summary>
        private double? _CashCredit;
        public double? CashCredit
        {
            get { return _CashCredit; }
            set { _CashCredit = value; }
        }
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
        private double? _GoDown_Id;
        public double? GoDown_Id
        {
            get { return _GoDown_Id; }
            set { _GoDown_Id = value; }
        }
        /// <summary>
        /// The Manufacturer_* values are plain strings, including Manufacturer_ComiRate, which is
        /// kept as text with no parsing.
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
        private double? _AsseValue;
        public double? AsseValue
        {
            get { return _AsseValue; }
            set { _AsseValue = value; }
        }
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
        /// SupplierOrManufaturer is a nullable double rather than a flag type, and this class
        /// places no limit on which numbers it may hold.
        /// </summary>
        private double? _SupplierOrManufaturer;
        public double? SupplierOrManufaturer
        {
            get { return _SupplierOrManufaturer; }
            set { _SupplierOrManufaturer = value; }
        }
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
        private double? _PurchaseAccount_ID;
        public double? PurchaseAccount_ID
        {
            get { return _PurchaseAccount_ID; }
            set { _PurchaseAccount_ID = value; }
        }
        private string _Remarks;
        public string Remarks
        {
            get { return _Remarks; }
            set { _Remarks = value; }
        }
        /// <summary>
        /// Acc1 to Acc3 each have four parallel properties: an _Account_ID, a CashPerc, a Value and
        /// an INRs figure. Acc4 and Acc5 further down have only an id. Nothing ties the members of
        /// a group together, so each must be set on its own.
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
        /// CashTransAmt is stored as given; nothing here sums it from the account groups or the
        /// totals above.
        /// </summary>
        private double? _CashTransAmt;
        public double? CashTransAmt
        {
            get { return _CashTransAmt; }
            set { _CashTransAmt = value; }
        }
        private double? _form_ID;
        public double? form_ID
        {
            get { return _form_ID; }
            set { _form_ID = value; }
        }
        private double? _Transport_Id;
        public double? Transport_Id
        {
            get { return _Transport_Id; }
            set { _Transport_Id = value; }
        }
        private double? _Transport_amt;
        public double? Transport_amt
        {
            get { return _Transport_amt; }
            set { _Transport_amt = value; }
        }
        private double? _Broker_Id;
        public double? Broker_Id
        {
            get { return _Broker_Id; }
            set { _Broker_Id = value; }
        }
        private double? _Cash_Account_Id;
        public double? Cash_Account_Id
        {
            get { return _Cash_Account_Id; }
            set { _Cash_Account_Id = value; }
        }
        private string _PurchaseNote;
        public string PurchaseNote
        {
            get { return _PurchaseNote; }
            set { _PurchaseNote = value; }
        }
        private string _VatType;
        public string VatType
        {
            get { return _VatType; }
            set { _VatType = value; }
        }
        /// <summary>
        /// VATNETTAXPerc/VATNetTAX and the VATADD pair below are stored independently; no amount is
        /// derived from its percentage in this class.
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
        /// CashOrCredit holds any string. This class enforces no set of allowed values and does not
        /// relate it to CashCredit.
        /// </summary>
        private string _CashOrCredit;
        public string CashOrCredit
        {
            get { return _CashOrCredit; }
            set { _CashOrCredit = value; }
        }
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
        private double? _OtherCharges;
        public double? OtherCharges
        {
            get { return _OtherCharges; }
            set { _OtherCharges = value; }
        }
        /// <summary>
        /// IsDirectPurchase and VATCalc are strings rather than booleans, so any text, null or
        /// empty is accepted unchanged.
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
        /// <summary>
        /// InsertTime uses the same day-first to year-first conversion. A stamp such as "05/03/2021
        /// 10:15:00 AM" must keep its time and its AM/PM marker as two space-separated tokens. A
        /// stamp like "05/03/2021 10:15:00" has only one space and throws on read.
        /// </summary>
        private string _InsertTime;
        public string InsertTime
        {
            get
            {
                if (!string.IsNullOrEmpty(this._InsertTime))
                {
                    if (this._InsertTime.Length < 11)
                    {
                        string[] _temp1 = this._InsertTime.Split('/');
                        return (_temp1[2] + "-" + _temp1[1] + "-" + _temp1[0]);
                    }
                    else
                    {
                        string[] _temp1 = this._InsertTime.Split(' ');
                        string[] _temp2 = _temp1[0].Split('/');
                        string _date = (_temp2[2] + "-" + _temp2[1] + "-" + _temp2[0]);
                        return _date + " " + _temp1[1] + " " + _temp1[2];
                    }
                }
                else
                {
                    return this._InsertTime;
                }
            }
            set { _InsertTime = value; }
        }
        /// <summary>
        /// UpdateTime uses the same read-time conversion as InsertTime. A record whose UpdateTime
        /// was never set reads back null without reaching the split logic.
        /// </summary>
        private string _UpdateTime;
        public string UpdateTime
        {
            get
            {
                if (!string.IsNullOrEmpty(this._UpdateTime))
                {
                    if (this._UpdateTime.Length < 11)
                    {
                        string[] _temp1 = this._UpdateTime.Split('/');
                        return (_temp1[2] + "-" + _temp1[1] + "-" + _temp1[0]);
                    }
                    else
                    {
                        string[] _temp1 = this._UpdateTime.Split(' ');
                        string[] _temp2 = _temp1[0].Split('/');
                        string _date = (_temp2[2] + "-" + _temp2[1] + "-" + _temp2[0]);
                        return _date + " " + _temp1[1] + " " + _temp1[2];
                    }
                }
                else
                {
                    return this._UpdateTime;
                }
            }
            set { _UpdateTime = value; }
        }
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
        /// DocNo is a string and Doc_No below is a nullable double. They are two unrelated storage
        /// slots, and setting one leaves the other as it was.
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
        private string _IncludingVATNotice;
        public string IncludingVATNotice
        {
            get { return _IncludingVATNotice; }
            set { _IncludingVATNotice = value; }
        }
        private double? _Pkg;
        public double? Pkg
        {
            get { return _Pkg; }
            set { _Pkg = value; }
        }
        private double? _Doc_No;
        public double? Doc_No
        {
            get { return _Doc_No; }
            set { _Doc_No = value; }
        }
        private double? _SalesBIllId;
        public double? SalesBIllId
        {
            get { return _SalesBIllId; }
            set { _SalesBIllId = value; }
        }
        /// <summary>
        /// Each GST-style tax here is kept as a Perc/Amt pair. The class never multiplies one into
        /// the other, so the caller must compute the amount and set it.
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
        /// IsApplyInGSTR1 is the only int? in the class, so it holds whole numbers directly. As
        /// with the doubles, null still means unset rather than zero.
        /// </summary>
        private int? _IsApplyInGSTR1;
        public int? IsApplyInGSTR1
        {
            get { return _IsApplyInGSTR1; }
            set { _IsApplyInGSTR1 = value; }
        }
        private string _Reason;
        public string Reason
        {
            get { return _Reason; }
            set { _Reason = value; }
        }
        /// <summary>
        /// The Cess pair follows the same Perc/Amt pattern, with no calculation between the two
        /// values.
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
        private string _SalesRtnState;
        public string SalesRtnState
        {
            get { return _SalesRtnState; }
            set { _SalesRtnState = value; }
        }
        private string _Ref_No;
        public string Ref_No
        {
            get { return _Ref_No; }
            set { _Ref_No = value; }
        }
        /// <summary>
        /// Ref_Date applies the same conversion. A date-only value of length 10 or less takes the
        /// slash branch, so "1/1/2022" comes back as "2022-1-1".
        /// </summary>
        private string _Ref_Date;
        public string Ref_Date
        {
            get
            {
                if (!string.IsNullOrEmpty(this._Ref_Date))
                {
                    if (this._Ref_Date.Length < 11)
                    {
                        string[] _temp1 = this._Ref_Date.Split('/');
                        return (_temp1[2] + "-" + _temp1[1] + "-" + _temp1[0]);
                    }
                    else
                    {
                        string[] _temp1 = this._Ref_Date.Split(' ');
                        string[] _temp2 = _temp1[0].Split('/');
                        string _date = (_temp2[2] + "-" + _temp2[1] + "-" + _temp2[0]);
                        return _date + " " + _temp1[1] + " " + _temp1[2];
                    }
                }
                else
                {
                    return this._Ref_Date;
                }
            }
            set { _Ref_Date = value; }
        }
        /// <summary>
        /// The Shipping* strings are stored as given. None is trimmed, validated or checked against
        /// another shipping field.
        /// </summary>
        private string _ShippingPartyName;
        public string ShippingPartyName
        {
            get { return _ShippingPartyName; }
            set { _ShippingPartyName = value; }
        }
        private string _ShippingAddress;
        public string ShippingAddress
        {
            get { return _ShippingAddress; }
            set { _ShippingAddress = value; }
        }
        private string _ShippingMobile;
        public string ShippingMobile
        {
            get { return _ShippingMobile; }
            set { _ShippingMobile = value; }
        }
        private string _ShippingPanNo;
        public string ShippingPanNo
        {
            get { return _ShippingPanNo; }
            set { _ShippingPanNo = value; }
        }
        private string _ShippingGSTINNo;
        public string ShippingGSTINNo
        {
            get { return _ShippingGSTINNo; }
            set { _ShippingGSTINNo = value; }
        }
        private string _ShippingState;
        public string ShippingState
        {
            get { return _ShippingState; }
            set { _ShippingState = value; }
        }
        /// <summary>
        /// IsbillPaid is text and accepts any value; nothing here ties it to the amount fields.
        /// </summary>
        private string _IsbillPaid;
        public string IsbillPaid
        {
            get { return _IsbillPaid; }
            set { _IsbillPaid = value; }
        }
        /// <summary>
        /// transfer_rowid is a separate nullable double from RowId, and this class never sets
        /// either one from the other.
        /// </summary>
        private double? _transfer_rowid;
        public double? transfer_rowid
        {
            get { return _transfer_rowid; }
            set { _transfer_rowid = value; }
        }
    }
}
