/*
 * Holds the values of one record whose table name defaults to "SalesMaster", as private fields
 * behind public get/set properties, with no constructor, methods or validation of its own. Numbers
 * are kept as nullable double, and a few as nullable int, so an unset value stays null and is not
 * confused with 0. Text values, dates included, are kept as strings. Every setter stores its value
 * as given. Fifteen date getters rewrite stored day/month/year text into year-month-day on each
 * read and leave the field unchanged. Nothing in the class computes one value from another, so
 * callers set related amounts themselves.
 */
using System;
using System.Data.SqlClient;

namespace DBL
{
    /// <summary>
    /// Every public member is a property over a private field, so an instance does nothing beyond
    /// the date reshaping in some getters. There is no constructor, so a new instance has every
    /// value null except Table_name. Callers decide which members to fill before handing the object
    /// on.
    /// </summary>
    public class SalesMasterProperty
    {
        /// <summary>
        /// Reads and replaces _Table_name directly. The setter accepts any string, null included.
        /// No other member of this class reads the value, so changing it only matters to code that
        /// asks for it.
        /// </summary>
        public string Table_name { get { return _Table_name; } set { _Table_name = value; } }
        /// <summary>
        /// The initializer runs for each new instance, so every object starts with this name until
        /// a caller assigns another.
        /// </summary>
        string _Table_name = "SalesMaster";
        /// <summary>
        /// Nullable double lets an unset RowId stay null and be told apart from a real 0. Reading
        /// .Value while it is null throws InvalidOperationException, so callers should test
        /// HasValue or use GetValueOrDefault first.
        /// </summary>
        double? _RowId;
        /// <summary>
        /// Bill_No is numeric, while Challan_No, Purchase_Bill_No, PreBillNo and DocNo are strings,
        /// so comparing them needs an explicit conversion.
        /// </summary>
        double? _Bill_No;
        /// <summary>
        /// Holds the text exactly as set. The Bill_Date getter reshapes a copy on each read and
        /// never writes back, so this field keeps its day/month/year form.
        /// </summary>
        string _Bill_Date;
        string _Challan_No;
        string _Challan_Date;
        /// <summary>
        /// Identifier-named members are double?, like the amounts. An id such as 17 is held as 17.0
        /// and must be cast back to an integral type wherever one is needed.
        /// </summary>
        double? _Account_Id;
       
        /// <summary>
        /// Total_Amount, Discount and NetAmount are independent slots. Nothing here recomputes
        /// NetAmount when either of the others changes, so a caller that edits one must update the
        /// rest itself.
        /// </summary>
        double? _Total_Amount;
        double? _Discount;
        double? _NetAmount;
       
        /// <summary>
        /// These charge values are plain storage. No relation to the totals above is enforced, and
        /// any double, negative ones included, is accepted.
        /// </summary>
        double? _Lori;
        double? _Octroi;
        double? _Cst_Charge;
        double? _Gst_Charge;
        
        /// <summary>
        /// Stored without any link to the account or user fields around it. Each is read back
        /// exactly as assigned.
        /// </summary>
        double? _Account_Transaction_Id;
        double? _User_Id;
        double? _Year_Id;
        double? _Comp_Id;
        /// <summary>
        /// Raw text for the SystemDateTime property, which reshapes it on read in the same way as
        /// the other date getters.
        /// </summary>
        string _SystemDateTime;
        /// <summary>
        /// Due_Day and CashCredit are doubles with no range check, so negative or fractional values
        /// are kept as given.
        /// </summary>
        double? _Due_Day;
        double? _CashCredit;
        double? _Gst_ChargeRs;
        double? _GstCashPerc;
        double? _SalesType_Id;
        double? _GoDown_Id;

        /// <summary>
        /// Buyer values are free text. Only the order date and challan date fields get date
        /// reshaping when read.
        /// </summary>
        string _Buyer_Name;
        string _Buyer_Address;
        string _Buyer_Ord_No;
        string _Buyer_Challan_No;
        string _Buyer_Order_Date;
        string _Buyer_Challan_Date;

        string _Sales_RegEnrtyNo;
        string _Sales_RegPageNo;
        /// <summary>
        /// _Sales_TOI is a string but is reshaped as a date on read, unlike _Sales_RegEnrtyNo and
        /// _Sales_RegPageNo beside it.
        /// </summary>
        string _Sales_TOI;
        double? _Supplier_Id;
        double? _Sales_RateOfDuty;
        double? _Sales_AmountOfDuty;
        double? _Sales_DutyInVolved;

        /// <summary>
        /// Purchase numbers are stored independently. For example, _Purchase_DutyPaid is not
        /// derived from _Purchase_RateOfDuty or _Purchase_AsseValue anywhere in this class.
        /// </summary>
        double? _Purchase_AsseValue;
        double? _Purchase_RateOfDuty;
        double? _Purchase_DutyPerUnit;
        double? _Purchase_DutyPaid;
        /// <summary>
        /// Invoice, entry and page numbers are strings, so leading zeros such as "007" survive,
        /// which a numeric field would drop.
        /// </summary>
        string _Purchase_InvoiceNO;
       
        string _Purchase_EntryNO;
        string _Purchase_PageNO;
        /// <summary>
        /// These manufacturer text fields pass through unchanged. _Manufacturer_ComiRate is a
        /// string rather than a number.
        /// </summary>
        string _Manufacturer_Name;
        string _Manufacturer_Address;
        string _Manufacturer_RegNo;
        string _Manufacturer_Division;
        string _Manufacturer_Range;
        string _Manufacturer_ComiRate;
        string _Manufacturer_ECCNo;
        /// <summary>
        /// Numeric, not boolean. Any double can be stored, and no code here limits it to particular
        /// values.
        /// </summary>
        double? _SupplierOrManufaturer;
        double? _SalesAccount_Id;

        string _Remarks;
        /// <summary>
        /// Slots 1 to 3 each have an account id, a cash percentage, a value and an INRs amount.
        /// Slots 4 and 5 further down have only an account id.
        /// </summary>
        double? _Acc1_Account_ID;
        double? _Acc2_Account_ID;
        double? _Acc3_Account_ID;
        double? _Acc1CashPerc;
        double? _Acc2CashPerc;
        double? _Acc3CashPerc;
        double? _Acc1Value;
        double? _Acc2Value;
        double? _Acc3Value;
        double? _Acc1INRs;
        double? _Acc2INRs;
        double? _Acc3INRs;
        double? _Acc4_Account_ID;
        double? _Acc5_Account_ID;

        /// <summary>
        /// Plain numeric storage. _Purchase_ValueINRs is not tied to the duty or value fields
        /// around it.
        /// </summary>
        double? _CashTransAmt;
        double? _Purchase_ValueINRs;
        /// <summary>
        /// _Purchase_DOI and _Purchase_TOI are both reshaped as dates when read.
        /// </summary>
        string _Purchase_DOI;
        string _Purchase_TOI;
        /// <summary>
        /// _Manufacturer_Qty is numeric, while _Purchase_Bill_Qty below is text, so arithmetic
        /// across the two needs parsing by the caller.
        /// </summary>
        double? _Manufacturer_Qty;
        string _Manufacturer_InvoiceNO;
        double? _Manufacturer_RateOfDuty;
        double? _Manufacturer_DutyPaid;
        double? _Manufacturer_ValueInRs;
        /// <summary>
        /// Raw text for Manufacturer_DOI, which reshapes it on read.
        /// </summary>
        string _Manufacturer_DOI;

        double? _Manufacturer_ID;
        double? _Form_ID;
        /// <summary>
        /// _Purchase_Bill_No and _Purchase_Bill_Qty are strings, unlike this record's numeric
        /// _Bill_No.
        /// </summary>
        string _Purchase_Bill_No;
        string _Purchase_Bill_Qty;
        /// <summary>
        /// The three cess values here are strings, while later cess figures such as _EduCessRs and
        /// _CessNETTAXAmt are double?.
        /// </summary>
        string _SaleCess;
        string _PurchaseCess;
        string _ManuCess;

        /// <summary>
        /// _CashOrCredit is text and _CashCredit above is a number. They are separate fields, and
        /// neither is set from the other.
        /// </summary>
        double? _Cash_Account_Id;
        string _CashOrCredit;
        double? _Transport_Id;
        double? _Transport_amt;
        double? _Broker_Id;

        string _SalesNote;
        string _VatType;
        string _DeliveryTo;
        /// <summary>
        /// _VATNetTAX and _VATNETTAXPerc are an amount and a percentage stored separately. No
        /// member multiplies one into the other.
        /// </summary>
        double? _VATNetTAX;
        double? _VATNETTAXPerc;

        /// <summary>
        /// _PreBillNoText and _PreBillNo are both strings, stored independently of the numeric
        /// _Bill_No.
        /// </summary>
        string _PreBillNoText;
        string _PreBillNo;
        double? _VATADDNETTAXPerc;
        double? _VATADDNetTAX;
        /// <summary>
        /// _DiscPerc is a percentage slot beside the _Discount amount. Setting either leaves the
        /// other untouched.
        /// </summary>
        double? _DiscPerc;

        double? _CstPerc;
        double? _ExcisePerc;
        double? _ExciseRs;
        string _DeliveryAt;
        string _VehicleNo;

        /// <summary>
        /// _LRDate gets date reshaping on read, while _LRNo and _TransporterName are returned
        /// unchanged.
        /// </summary>
        string _LRNo;
        string _LRDate;
        string _TransporterName;
        double? _CustomerFeedBack;
        /// <summary>
        /// Heading, subject and other text values for the record are stored verbatim, null
        /// included.
        /// </summary>
        string _BillHeading;

        string _BillSubject;
        double? _Order_Id;
        double? _OtherCharges;
        string _DocumentThrough;
        string _Order_Date;

        string _Order_No;
        string _IsDirectSales;
        string _Plant;
        string _Department;
        string _Attn1;

        string _Attn2;
        string _DetailBill;
        string _Entry;
        string _BillHeading1;
        string _FONo;

        /// <summary>
        /// Each Perc/Rs pair in this block is two unrelated slots. For example, setting EduCessPerc
        /// to 2 leaves EduCessRs null until it is assigned separately.
        /// </summary>
        double? _EduCessPerc;
        double? _EduCessRs;
        double? _SHEEduCessPerc;
        double? _SHEEduCessRs;
        /// <summary>
        /// _NoRounding is a double like the other flag-named fields, so any number can be stored,
        /// not just 0 or 1.
        /// </summary>
        double? _NoRounding;

        string _IncludingVATNotice;      
        string _TransportMode;
        string _TransportAddress;
        string _TransportContact;
        /// <summary>
        /// _InsertTime and _UpdateTime are reshaped on read, while the computer-name fields stay
        /// exactly as set.
        /// </summary>
        string _InsertTime;

        string _UpdateTime;
        string _InsertComputerName;
        string _UpdateComputerName;
        string _DocNo;
        string _OtherSign;

        string _BillFreeText;
        /// <summary>
        /// Flag-named fields such as _IsDisplayBroker and _IsBillPrinted are double?, so null, 0
        /// and 1 are three distinct states.
        /// </summary>
        double? _IsDisplayBroker;
        string _DelvAddress;
        /// <summary>
        /// TDS percentage and amount are independent, and so are the two OnTotalAmt percentages
        /// below.
        /// </summary>
        double? _TdsPerc;
        double? _TdsAmt;

        double? _VatPercOnTotalAmt;
        double? _TdsPercOnTotalAmt;
        double? _IsBillPrinted;
        /// <summary>
        /// _DiscPer2 and _DiscAmt2 are a second discount pair, kept apart from _DiscPerc and
        /// _Discount.
        /// </summary>
        double? _DiscPer2;
        double? _DiscAmt2;

        double? _Pkg;
        /// <summary>
        /// _Doc_No is numeric and _DocNo above is a string. They are distinct fields behind
        /// distinct properties.
        /// </summary>
        double? _Doc_No;
        /// <summary>
        /// _cformgiven is int? rather than double?, so assigning a double to cformgiven needs an
        /// explicit cast.
        /// </summary>
        int? _cformgiven;
        double? _CommissionPer;
        double? _CommissionAmt;

        /// <summary>
        /// _SeriesId and the percentage/amount pairs after it are plain numeric storage with no
        /// computation.
        /// </summary>
        double? _SeriesId;
        double? _swachhbharatAmt;
        double? _swachhbharatper;
        double? _KrishiKalyanAmt;
        double? _KrishiKalyanper;

        /// <summary>
        /// _customer_id is stored separately from _Account_Id, and neither is filled from the
        /// other.
        /// </summary>
        double? _customer_id;
        double? _PriceListID;
        double? _Advance_Amount;
        /// <summary>
        /// The IGST, UGST and cess percentage/amount pairs are independent, and no total in this
        /// class includes them.
        /// </summary>
        double? _IGSTNETTAXPerc;
        double? _IGSTNETTAXAmt;

        double? _UGSTNETTAXPerc;
        double? _UGSTNETTAXAmt;
        /// <summary>
        /// _SalesState is text, as is _ShippingState further down. No comparison between them
        /// happens here.
        /// </summary>
        string _SalesState;
        double? _CessNETTAXPerc;
        double? _CessNETTAXAmt;

        /// <summary>
        /// FieldNo1 to FieldNo10 are ten untyped string slots with no checks of their own.
        /// </summary>
        string _FieldNo1;
        string _FieldNo2;
        string _FieldNo3;
        string _FieldNo4;
        string _FieldNo5;

        string _FieldNo6;
        string _FieldNo7;
        string _FieldNo8;
        string _FieldNo9;
        string _FieldNo10;

        /// <summary>
        /// The explicit private modifier matches the default access of the earlier fields, so both
        /// groups are equally hidden.
        /// </summary>
        private string _ShippingPartyName;
        private string _ShippingAddress;
        private string _ShippingMobile;
        private string _ShippingPanNo;
        private string _ShippingGSTINNo;
        private string _ShippingState;
        private string _SEZSales;
        /// <summary>
        /// Unlike _DeliveryTime and the other delivery text fields, _ActualDeliveryDate and
        /// _ExpectedDeliveryDate are reshaped by their getters.
        /// </summary>
        private string _ActualDeliveryDate;
        /// <summary>
        /// _SM_DcNo and _DcRowId are numeric like _RowId and are stored with no link to it.
        /// </summary>
        private double? _SM_DcNo;
        private double? _DcRowId;
        #region NewDcPropertyFields
        private double? _DeliveryPaidAmount;
        private string _DeliveryPersonName;
        private string _DeliveryReceiverName;
        private string _DeliveryTime;
        private string _DeliveryType;
        private string _ExpectedDeliveryDate;
        private string _InwardRegisterNo;

        /// <summary>
        /// _TaxableSales, like _IsCessPerQty below, is int?, while most other numeric fields are
        /// double?.
        /// </summary>
        private int? _TaxableSales;
        private string _SubSupplyType;                                  //Nullable
        /// <summary>
        /// Each Id field here sits beside a text field of similar name. The two are set separately,
        /// and no code keeps them consistent.
        /// </summary>
        private double? _SubSupplyId;
        private string _TransMode;
        private double? _TransModeId;
        private string _VehicleType;                                    //Nullable
        private string _TransType;                                      //Nullable
        private double? _TransTypeId;
        private string _TransporterGSTNo;
        #endregion
        /// <summary>
        /// Barcode text is stored as given, with no format check.
        /// </summary>
        private string _Sales_Barcode;

        /// <summary>
        /// _IsCessPerQty is int? and _CessRatePerQty is double?. The per-quantity rate is not
        /// applied to anything in this class.
        /// </summary>
        private int? _IsCessPerQty;
        private double? _CessRatePerQty;
        /// <summary>
        /// TCS percentage and amount are two independent slots.
        /// </summary>
        private double? _TCSPerc;
        private double? _TCSAmt;
        #region FF-output reference fields
        /// <summary>
        /// These four properties come before their backing fields. Member order does not matter in
        /// C#, and each one simply returns or stores its field.
        /// </summary>
        public string ShippingPinCode { get { return _ShippingPinCode; } set { _ShippingPinCode = value; } }
        public string ShippingDistance { get { return _ShippingDistance; } set { _ShippingDistance = value; } }
        public string ShippingAddress2 { get { return _ShippingAddress2; } set { _ShippingAddress2 = value; } }
        public string ShippingCity { get { return _ShippingCity; } set { _ShippingCity = value; } }
        
        private string _ShippingPinCode;
        private string _ShippingDistance;
        private string _ShippingAddress2;
        private string _ShippingCity;
        #endregion

        //----transfer_rowid use for application only-----
        private double? _transfer_rowid;

        #region Properties
        /// <summary>
        /// Returns _RowId and stores whatever is assigned, null included. Most properties below
        /// follow this same pass-through shape.
        /// </summary>
        public double? RowId
        {
            get { return _RowId; }
            set { _RowId = value; }
        }


        public double? Bill_No
        {
            get { return _Bill_No; }
            set { _Bill_No = value; }
        }

        /// <summary>
        /// A read returns a reshaped copy of _Bill_Date. Text shorter than 11 characters is taken
        /// as day/month/year, and longer text as day/month/year followed by two space-separated
        /// parts. For example, "25/12/2020" reads as "2020-12-25".
        /// </summary>
        public string Bill_Date
        {
            // Null and empty values skip the splitting and come back exactly as stored.
            get { if (!string.IsNullOrEmpty(_Bill_Date))
                {
                    // Day/month/year with a four-digit year is at most 10 characters, so length 11
                    // or more is taken to carry a time part.
                    if (_Bill_Date.Length < 11)
                    {
                        // The value needs at least three slash-separated parts. "2020-12-25" has
                        // none, so index 2 throws IndexOutOfRangeException.
                        string[] Bill_Date1 = _Bill_Date.Split('/');
                        // Parts are reordered but not padded, so "1/2/2020" becomes "2020-2-1".
                        // The left operand is a string, so adding the char '-' concatenates text
                        // rather than adding numbers.
                        string Bill_Date2 = Bill_Date1[2] + '-' + Bill_Date1[1] + '-' + Bill_Date1[0];
                        return Bill_Date2;
                    }
                    else
                    {
                        // For example, "25/12/2020 10:30:00 AM" splits into "25/12/2020",
                        // "10:30:00" and "AM".
                        string[] Bill_Date11 = _Bill_Date.Split(' ');
                        string[] Bill_Date1 = Bill_Date11[0].Split('/');
                        string Bill_Date2 = Bill_Date1[2] + '-' + Bill_Date1[1] + '-' + Bill_Date1[0];
                        // Only the second and third space-separated parts are kept, giving
                        // "2020-12-25 10:30:00 AM". A value with only two parts, such as
                        // "25/12/2020 10:30:00", throws at index 2. Anything after the third part
                        // is dropped.
                        string Bill_Date21 = Bill_Date2 + ' ' + Bill_Date11[1] + ' ' + Bill_Date11[2];
                        return Bill_Date21;
                    }           
                }
                else 
                {
                    return _Bill_Date;
                }
               
            }
            // Stores the text unchanged; the format is only tested when the getter splits it.
            // Assigning a getter result back stores dash-separated text that the getter can no
            // longer split, so copy values in day/month/year form.
            set { _Bill_Date = value; }
        }

        public string Challan_No
        {
            get { return _Challan_No; }
            set { _Challan_No = value; }
        }

        /// <summary>
        /// Applies the Bill_Date conversion to _Challan_Date. For example, "05/03/2021" reads as
        /// "2021-03-05".
        /// </summary>
        public string Challan_Date
        {
            get 
            {
                if (!string.IsNullOrEmpty(_Challan_Date))
                {
                    // Length alone picks the branch. "5/3/2021" has 8 characters, takes this path
                    // and reads as "2021-3-5".
                    if (_Challan_Date.Length < 11)
                    {
                        string[] Challan_Date1 = _Challan_Date.Split('/');
                        string Challan_Date2 = Challan_Date1[2] + '-' + Challan_Date1[1] + '-' + Challan_Date1[0];
                        return Challan_Date2;
                    }
                    else
                    {
                        // For "05/03/2021 09:15:00 PM", the date part is reordered and " 09:15:00
                        // PM" is appended unchanged.
                        string[] Challan_Date11 = _Challan_Date.Split(' ');
                        string[] Challan_Date1 = Challan_Date11[0].Split('/');
                        string Challan_Date2 = Challan_Date1[2] + '-' + Challan_Date1[1] + '-' + Challan_Date1[0];
                        string Challan_Date21 = Challan_Date2 + ' ' + Challan_Date11[1] + ' ' + Challan_Date11[2];
                        return Challan_Date21;
                    }
                }
                else
                {
                    return _Challan_Date;
                }
            }
            // A raw assignment. The getter never checks day or month ranges, so "31/02/2021" reads
            // as "2021-02-31".
            set { _Challan_Date = value; }
        }

        /// <summary>
        /// Pass-through. Stored apart from customer_id and the Acc slots, with no lookup or check.
        /// </summary>
        public double? Account_Id
        {
            get { return _Account_Id; }
            set { _Account_Id = value; }
        }

    
        /// <summary>
        /// Pass-through. Total_Amount is not summed from any other member, so it holds only what a
        /// caller assigns.
        /// </summary>
        public double? Total_Amount
        {
            get { return _Total_Amount; }
            set { _Total_Amount = value; }
        }

        public double? Discount
        {
            get { return _Discount; }
            set { _Discount = value; }
        }

        /// <summary>
        /// Pass-through. NetAmount is never recomputed from Total_Amount, Discount or the charges.
        /// </summary>
        public double? NetAmount
        {
            get { return _NetAmount; }
            set { _NetAmount = value; }
        }

        public double? Lori
        {
            get { return _Lori; }
            set { _Lori = value; }
        }

        public double? Octroi
        {
            get { return _Octroi; }
            set { _Octroi = value; }
        }

        public double? Cst_Charge
        {
            get { return _Cst_Charge; }
            set { _Cst_Charge = value; }
        }

        public double? Gst_Charge
        {
            get { return _Gst_Charge; }
            set { _Gst_Charge = value; }
        }

        public double? Account_Transaction_Id
        {
            get { return _Account_Transaction_Id; }
            set { _Account_Transaction_Id = value; }
        }

        public double? User_Id
        {
            get { return _User_Id; }
            set { _User_Id = value; }
        }

        public double? Year_Id
        {
            get { return _Year_Id; }
            set { _Year_Id = value; }
        }

        public double? Comp_Id
        {
            get { return _Comp_Id; }
            set { _Comp_Id = value; }
        }

        /// <summary>
        /// Same conversion as Bill_Date. A stored value that carries a time takes the long branch:
        /// "01/04/2022 08:00:00 AM" reads as "2022-04-01 08:00:00 AM".
        /// </summary>
        public string SystemDateTime
        {
            get 
            { 
                if (!string.IsNullOrEmpty(_SystemDateTime))
                {
                    // A date-only value such as "01/04/2022" is exactly 10 characters and takes
                    // this short path.
                    if (_SystemDateTime.Length < 11)
                    {
                        string[] SystemDateTime1 = _SystemDateTime.Split('/');
                        string SystemDateTime2 = SystemDateTime1[2] + '-' + SystemDateTime1[1] + '-' + SystemDateTime1[0];
                        return SystemDateTime2;
                    }
                    else
                    {
                        // A value written with a 24-hour clock and no AM/PM marker has only two
                        // parts, so the index 2 lookup two lines down throws.
                        string[] SystemDateTime11 = _SystemDateTime.Split(' ');
                        string[] SystemDateTime1 = SystemDateTime11[0].Split('/');
                        string SystemDateTime2 = SystemDateTime1[2] + '-' + SystemDateTime1[1] + '-' + SystemDateTime1[0];
                        string SystemDateTime21 = SystemDateTime2 + ' ' + SystemDateTime11[1] + ' ' + SystemDateTime11[2];
                        return SystemDateTime21;
                    }
                }
                else
                {
                    return _SystemDateTime;
                }
            }
            // Stored as given. Each read re-splits it, so repeated reads of the same value cost
            // the same work every time.
            set { _SystemDateTime = value; }
        }

        public double? Due_Day
        {
            get { return _Due_Day; }
            set { _Due_Day = value; }
        }

        /// <summary>
        /// A number, unlike the CashOrCredit text property, and never derived from it.
        /// </summary>
        public double? CashCredit
        {
            get { return _CashCredit; }
            set { _CashCredit = value; }
        }

        public double? Gst_ChargeRs
        {
            get { return _Gst_ChargeRs; }
            set { _Gst_ChargeRs = value; }
        }

        public double? GstCashPerc
        {
            get { return _GstCashPerc; }
            set { _GstCashPerc = value; }
        }

        public double? SalesType_Id
        {
            get { return _SalesType_Id; }
            set { _SalesType_Id = value; }
        }

        public double? GoDown_Id
        {
            get { return _GoDown_Id; }
            set { _GoDown_Id = value; }
        }

        public string Buyer_Name
        {
            get { return _Buyer_Name; }
            set { _Buyer_Name = value; }
        }

        public string Buyer_Address
        {
            get { return _Buyer_Address; }
            set { _Buyer_Address = value; }
        }

        public string Buyer_Ord_No
        {
            get { return _Buyer_Ord_No; }
            set { _Buyer_Ord_No = value; }
        }

        public string Buyer_Challan_No
        {
            get { return _Buyer_Challan_No; }
            set { _Buyer_Challan_No = value; }
        }

        /// <summary>
        /// Reshapes like Bill_Date. For example, "12/11/2019" reads as "2019-11-12", and null or ""
        /// is returned as is.
        /// </summary>
        public string Buyer_Order_Date
        {
            get
            {
                if (!string.IsNullOrEmpty(_Buyer_Order_Date))
                {
                    if (_Buyer_Order_Date.Length < 11)
                    {
                        // Splitting "12/11/2019" gives "12", "11" and "2019", which are joined in
                        // reverse as "2019-11-12".
                        string[] Buyer_Order_Date1 = _Buyer_Order_Date.Split('/');
                        string Buyer_Order_Date2 = Buyer_Order_Date1[2] + '-' + Buyer_Order_Date1[1] + '-' + Buyer_Order_Date1[0];
                        return Buyer_Order_Date2;
                    }
                    else
                    {
                        string[] Buyer_Order_Date11 = _Buyer_Order_Date.Split(' ');
                        string[] Buyer_Order_Date1 = Buyer_Order_Date11[0].Split('/');
                        string Buyer_Order_Date2 = Buyer_Order_Date1[2] + '-' + Buyer_Order_Date1[1] + '-' + Buyer_Order_Date1[0];
                        // The date part "12/11/2019" becomes "2019-11-12", followed by the second
                        // and third space-separated parts.
                        string Buyer_Order_Date21 = Buyer_Order_Date2 + ' ' + Buyer_Order_Date11[1] + ' ' + Buyer_Order_Date11[2];
                        return Buyer_Order_Date21;
                    }
                }
                else
                {
                    return _Buyer_Order_Date;
                }
            }
            set { _Buyer_Order_Date = value; }
        }

        /// <summary>
        /// Same conversion as Bill_Date, applied to _Buyer_Challan_Date. "7/8/2020" reads as
        /// "2020-8-7".
        /// </summary>
        public string Buyer_Challan_Date
        {
            get
            {
                if (!string.IsNullOrEmpty(_Buyer_Challan_Date))
                {
                    // Eight- to ten-character values such as "7/8/2020" take this branch.
                    if (_Buyer_Challan_Date.Length < 11)
                    {
                        string[] Buyer_Challan_Date1 = _Buyer_Challan_Date.Split('/');
                        string Buyer_Challan_Date2 = Buyer_Challan_Date1[2] + '-' + Buyer_Challan_Date1[1] + '-' + Buyer_Challan_Date1[0];
                        return Buyer_Challan_Date2;
                    }
                    else
                    {
                        string[] Buyer_Challan_Date11 = _Buyer_Challan_Date.Split(' ');
                        string[] Buyer_Challan_Date1 = Buyer_Challan_Date11[0].Split('/');
                        string Buyer_Challan_Date2 = Buyer_Challan_Date1[2] + '-' + Buyer_Challan_Date1[1] + '-' + Buyer_Challan_Date1[0];
                        string Buyer_Challan_Date21 = Buyer_Challan_Date2 + ' ' + Buyer_Challan_Date11[1] + ' ' + Buyer_Challan_Date11[2];
                        return Buyer_Challan_Date21;
                    }
                }
                else
                {
                    return _Buyer_Challan_Date;
                }
            }
            // Stores the raw text. Only the getter reshapes it.
            set { _Buyer_Challan_Date = value; }
        }

        public string Sales_RegEnrtyNo
        {
            get { return _Sales_RegEnrtyNo; }
            set { _Sales_RegEnrtyNo = value; }
        }

        public string Sales_RegPageNo
        {
            get { return _Sales_RegPageNo; }
            set { _Sales_RegPageNo = value; }
        }

        /// <summary>
        /// Reshaped as a date like Bill_Date, unlike the Sales_ text properties around it.
        /// "3/7/2018 2:05:00 PM" is 19 characters and reads as "2018-7-3 2:05:00 PM".
        /// </summary>
        public string Sales_TOI
        {
            get
            {
                if (!string.IsNullOrEmpty(_Sales_TOI))
                {
                    if (_Sales_TOI.Length < 11)
                    {
                        string[] Sales_TOI1 = _Sales_TOI.Split('/');
                        string Sales_TOI2 = Sales_TOI1[2] + '-' + Sales_TOI1[1] + '-' + Sales_TOI1[0];
                        return Sales_TOI2;
                    }
                    else
                    {
                        // Splitting "3/7/2018 2:05:00 PM" on spaces gives "3/7/2018", "2:05:00"
                        // and "PM".
                        string[] Sales_TOI11 = _Sales_TOI.Split(' ');
                        string[] Sales_TOI1 = Sales_TOI11[0].Split('/');
                        string Sales_TOI2 = Sales_TOI1[2] + '-' + Sales_TOI1[1] + '-' + Sales_TOI1[0];
                        string Sales_TOI21 = Sales_TOI2 + ' ' + Sales_TOI11[1] + ' ' + Sales_TOI11[2];
                        return Sales_TOI21;
                    }
                }
                else
                {
                    return _Sales_TOI;
                }
            }
            set { _Sales_TOI = value; }
        }

        public double? Supplier_Id
        {
            get { return _Supplier_Id; }
            set { _Supplier_Id = value; }
        }

        public double? Sales_RateOfDuty
        {
            get { return _Sales_RateOfDuty; }
            set { _Sales_RateOfDuty = value; }
        }

        public double? Sales_AmountOfDuty
        {
            get { return _Sales_AmountOfDuty; }
            set { _Sales_AmountOfDuty = value; }
        }

        public double? Sales_DutyInVolved
        {
            get { return _Sales_DutyInVolved; }
            set { _Sales_DutyInVolved = value; }
        }

        public double? Purchase_AsseValue
        {
            get { return _Purchase_AsseValue; }
            set { _Purchase_AsseValue = value; }
        }

        public double? Purchase_RateOfDuty
        {
            get { return _Purchase_RateOfDuty; }
            set { _Purchase_RateOfDuty = value; }
        }

        public double? Purchase_DutyPerUnit
        {
            get { return _Purchase_DutyPerUnit; }
            set { _Purchase_DutyPerUnit = value; }
        }

        public double? Purchase_DutyPaid
        {
            get { return _Purchase_DutyPaid; }
            set { _Purchase_DutyPaid = value; }
        }

        public string Purchase_InvoiceNO
        {
            get { return _Purchase_InvoiceNO; }
            set { _Purchase_InvoiceNO = value; }
        }

        public string Purchase_EntryNO
        {
            get { return _Purchase_EntryNO; }
            set { _Purchase_EntryNO = value; }
        }

        public string Purchase_PageNO
        {
            get { return _Purchase_PageNO; }
            set { _Purchase_PageNO = value; }
        }

        public string Manufacturer_Name
        {
            get { return _Manufacturer_Name; }
            set { _Manufacturer_Name = value; }
        }

        public string Manufacturer_Address
        {
            get { return _Manufacturer_Address; }
            set { _Manufacturer_Address = value; }
        }

        public string Manufacturer_RegNo
        {
            get { return _Manufacturer_RegNo; }
            set { _Manufacturer_RegNo = value; }
        }

        public string Manufacturer_Division
        {
            get { return _Manufacturer_Division; }
            set { _Manufacturer_Division = value; }
        }

        public string Manufacturer_Range
        {
            get { return _Manufacturer_Range; }
            set { _Manufacturer_Range = value; }
        }

        public string Manufacturer_ComiRate
        {
            get { return _Manufacturer_ComiRate; }
            set { _Manufacturer_ComiRate = value; }
        }

        public string Manufacturer_ECCNo
        {
            get { return _Manufacturer_ECCNo; }
            set { _Manufacturer_ECCNo = value; }
        }

        /// <summary>
        /// Pass-through of a number; no particular values are enforced.
        /// </summary>
        public double? SupplierOrManufaturer
        {
            get { return _SupplierOrManufaturer; }
            set { _SupplierOrManufaturer = value; }
        }

        public double? SalesAccount_Id
        {
            get { return _SalesAccount_Id; }
            set { _SalesAccount_Id = value; }
        }

        public string Remarks
        {
            get { return _Remarks; }
            set { _Remarks = value; }
        }

        /// <summary>
        /// Pass-through. The account id for slot 1 is independent of Acc1CashPerc, Acc1Value and
        /// Acc1INRs.
        /// </summary>
        public double? Acc1_Account_ID
        {
            get { return _Acc1_Account_ID; }
            set { _Acc1_Account_ID = value; }
        }

        public double? Acc2_Account_ID
        {
            get { return _Acc2_Account_ID; }
            set { _Acc2_Account_ID = value; }
        }

        public double? Acc3_Account_ID
        {
            get { return _Acc3_Account_ID; }
            set { _Acc3_Account_ID = value; }
        }

        /// <summary>
        /// Pass-through. A percentage held for slot 1; nothing here applies it to Acc1Value or
        /// Acc1INRs.
        /// </summary>
        public double? Acc1CashPerc
        {
            get { return _Acc1CashPerc; }
            set { _Acc1CashPerc = value; }
        }

        public double? Acc2CashPerc
        {
            get { return _Acc2CashPerc; }
            set { _Acc2CashPerc = value; }
        }

        public double? Acc3CashPerc
        {
            get { return _Acc3CashPerc; }
            set { _Acc3CashPerc = value; }
        }

        public double? Acc1Value
        {
            get { return _Acc1Value; }
            set { _Acc1Value = value; }
        }

        public double? Acc2Value
        {
            get { return _Acc2Value; }
            set { _Acc2Value = value; }
        }

        public double? Acc3Value
        {
            get { return _Acc3Value; }
            set { _Acc3Value = value; }
        }

        public double? Acc1INRs
        {
            get { return _Acc1INRs; }
            set { _Acc1INRs = value; }
        }

        public double? Acc2INRs
        {
            get { return _Acc2INRs; }
            set { _Acc2INRs = value; }
        }

        public double? Acc3INRs
        {
            get { return _Acc3INRs; }
            set { _Acc3INRs = value; }
        }

        /// <summary>
        /// Slots 4 and 5 have only an account id, with no percent, value or INRs companions.
        /// </summary>
        public double? Acc4_Account_ID
        {
            get { return _Acc4_Account_ID; }
            set { _Acc4_Account_ID = value; }
        }

        public double? Acc5_Account_ID
        {
            get { return _Acc5_Account_ID; }
            set { _Acc5_Account_ID = value; }
        }

        public double? CashTransAmt
        {
            get { return _CashTransAmt; }
            set { _CashTransAmt = value; }
        }

        public double? Purchase_ValueINRs
        {
            get { return _Purchase_ValueINRs; }
            set { _Purchase_ValueINRs = value; }
        }

        /// <summary>
        /// Same conversion as Bill_Date. For example, "15/06/2017" reads as "2017-06-15".
        /// </summary>
        public string Purchase_DOI
        {
            get
            {
                if (!string.IsNullOrEmpty(_Purchase_DOI))
                {
                    // A short value without slashes, such as "15062017", throws when index 2 is
                    // read below.
                    if (_Purchase_DOI.Length < 11)
                    {
                        string[] Purchase_DOI1 = _Purchase_DOI.Split('/');
                        string Purchase_DOI2 = Purchase_DOI1[2] + '-' + Purchase_DOI1[1] + '-' + Purchase_DOI1[0];
                        return Purchase_DOI2;
                    }
                    else
                    {
                        string[] Purchase_DOI11 = _Purchase_DOI.Split(' ');
                        string[] Purchase_DOI1 = Purchase_DOI11[0].Split('/');
                        string Purchase_DOI2 = Purchase_DOI1[2] + '-' + Purchase_DOI1[1] + '-' + Purchase_DOI1[0];
                        string Purchase_DOI21 = Purchase_DOI2 + ' ' + Purchase_DOI11[1] + ' ' + Purchase_DOI11[2];
                        return Purchase_DOI21;
                    }
                }
                else
                {
                    return _Purchase_DOI;
                }

            }
            // Raw assignment. The reshaping happens only on read.
            set { _Purchase_DOI = value; }
        }

        /// <summary>
        /// Same conversion as Bill_Date. "09/09/2016 11:45:00 AM" reads as "2016-09-09 11:45:00
        /// AM".
        /// </summary>
        public string Purchase_TOI
        {
            get
            {
                if (!string.IsNullOrEmpty(_Purchase_TOI))
                {
                    if (_Purchase_TOI.Length < 11)
                    {
                        string[] Purchase_TOI1 = _Purchase_TOI.Split('/');
                        string Purchase_TOI2 = Purchase_TOI1[2] + '-' + Purchase_TOI1[1] + '-' + Purchase_TOI1[0];
                        return Purchase_TOI2;
                    }
                    else
                    {
                        string[] Purchase_TOI11 = _Purchase_TOI.Split(' ');
                        string[] Purchase_TOI1 = Purchase_TOI11[0].Split('/');
                        string Purchase_TOI2 = Purchase_TOI1[2] + '-' + Purchase_TOI1[1] + '-' + Purchase_TOI1[0];
                        // The rebuilt text keeps the original time and marker strings without
                        // reparsing them.
                        string Purchase_TOI21 = Purchase_TOI2 + ' ' + Purchase_TOI11[1] + ' ' + Purchase_TOI11[2];
                        return Purchase_TOI21;
                    }
                }
                else
                {
                    return _Purchase_TOI;
                }
            }
            set { _Purchase_TOI = value; }
        }

        public double? Manufacturer_Qty
        {
            get { return _Manufacturer_Qty; }
            set { _Manufacturer_Qty = value; }
        }

        public string Manufacturer_InvoiceNO
        {
            get { return _Manufacturer_InvoiceNO; }
            set { _Manufacturer_InvoiceNO = value; }
        }

        public double? Manufacturer_RateOfDuty
        {
            get { return _Manufacturer_RateOfDuty; }
            set { _Manufacturer_RateOfDuty = value; }
        }

        public double? Manufacturer_DutyPaid
        {
            get { return _Manufacturer_DutyPaid; }
            set { _Manufacturer_DutyPaid = value; }
        }

        public double? Manufacturer_ValueInRs
        {
            get { return _Manufacturer_ValueInRs; }
            set { _Manufacturer_ValueInRs = value; }
        }

        /// <summary>
        /// Same conversion as Bill_Date, applied to _Manufacturer_DOI. "30/01/2015" reads as
        /// "2015-01-30".
        /// </summary>
        public string Manufacturer_DOI
        {
            get
            {
                if (!string.IsNullOrEmpty(_Manufacturer_DOI))
                {
                    if (_Manufacturer_DOI.Length < 11)
                    {
                        string[] Manufacturer_DOI1 = _Manufacturer_DOI.Split('/');
                        // The three parts are reversed in order: year, then month, then day.
                        string Manufacturer_DOI2 = Manufacturer_DOI1[2] + '-' + Manufacturer_DOI1[1] + '-' + Manufacturer_DOI1[0];
                        return Manufacturer_DOI2;
                    }
                    else
                    {
                        string[] Manufacturer_DOI11 = _Manufacturer_DOI.Split(' ');
                        string[] Manufacturer_DOI1 = Manufacturer_DOI11[0].Split('/');
                        string Manufacturer_DOI2 = Manufacturer_DOI1[2] + '-' + Manufacturer_DOI1[1] + '-' + Manufacturer_DOI1[0];
                        string Manufacturer_DOI21 = Manufacturer_DOI2 + ' ' + Manufacturer_DOI11[1] + ' ' + Manufacturer_DOI11[2];
                        return Manufacturer_DOI21;
                    }
                }
                else
                {
                    return _Manufacturer_DOI;
                }
            }
            set { _Manufacturer_DOI = value; }
        }

        public double? Manufacturer_ID
        {
            get { return _Manufacturer_ID; }
            set { _Manufacturer_ID = value; }
        }

        public double? Form_ID
        {
            get { return _Form_ID; }
            set { _Form_ID = value; }
        }

        public string Purchase_Bill_No
        {
            get { return _Purchase_Bill_No; }
            set { _Purchase_Bill_No = value; }
        }

        /// <summary>
        /// Text, so a quantity such as "10" must be parsed before any arithmetic. No parsing
        /// happens here.
        /// </summary>
        public string Purchase_Bill_Qty
        {
            get { return _Purchase_Bill_Qty; }
            set { _Purchase_Bill_Qty = value; }
        }

        public string SaleCess
        {
            get { return _SaleCess; }
            set { _SaleCess = value; }
        }

        public string PurchaseCess
        {
            get { return _PurchaseCess; }
            set { _PurchaseCess = value; }
        }

        public string ManuCess
        {
            get { return _ManuCess; }
            set { _ManuCess = value; }
        }

        public double? Cash_Account_Id
        {
            get { return _Cash_Account_Id; }
            set { _Cash_Account_Id = value; }
        }

        /// <summary>
        /// Text, kept apart from the numeric CashCredit. Neither property updates the other.
        /// </summary>
        public string CashOrCredit
        {
            get { return _CashOrCredit; }
            set { _CashOrCredit = value; }
        }

        public double? Transport_Id
        {
            get { return _Transport_Id; }
            set { _Transport_Id = value; }
        }

        public double? Transport_amt
        {
            get { return _Transport_amt; }
            set { _Transport_amt = value; }
        }

        public double? Broker_Id
        {
            get { return _Broker_Id; }
            set { _Broker_Id = value; }
        }

        public string SalesNote
        {
            get { return _SalesNote; }
            set { _SalesNote = value; }
        }

        public string VatType
        {
            get { return _VatType; }
            set { _VatType = value; }
        }

        public string DeliveryTo
        {
            get { return _DeliveryTo; }
            set { _DeliveryTo = value; }
        }

        public double? VATNetTAX
        {
            get { return _VATNetTAX; }
            set { _VATNetTAX = value; }
        }

        public double? VATNETTAXPerc
        {
            get { return _VATNETTAXPerc; }
            set { _VATNETTAXPerc = value; }
        }

        public string PreBillNoText
        {
            get { return _PreBillNoText; }
            set { _PreBillNoText = value; }
        }

        public string PreBillNo
        {
            get { return _PreBillNo; }
            set { _PreBillNo = value; }
        }

        public double? VATADDNETTAXPerc
        {
            get { return _VATADDNETTAXPerc; }
            set { _VATADDNETTAXPerc = value; }
        }

        public double? VATADDNetTAX
        {
            get { return _VATADDNetTAX; }
            set { _VATADDNetTAX = value; }
        }

        public double? DiscPerc
        {
            get { return _DiscPerc; }
            set { _DiscPerc = value; }
        }

        public double? CstPerc
        {
            get { return _CstPerc; }
            set { _CstPerc = value; }
        }

        public double? ExcisePerc
        {
            get { return _ExcisePerc; }
            set { _ExcisePerc = value; }
        }

        public double? ExciseRs
        {
            get { return _ExciseRs; }
            set { _ExciseRs = value; }
        }

        public string DeliveryAt
        {
            get { return _DeliveryAt; }
            set { _DeliveryAt = value; }
        }

        public string VehicleNo
        {
            get { return _VehicleNo; }
            set { _VehicleNo = value; }
        }

        public string LRNo
        {
            get { return _LRNo; }
            set { _LRNo = value; }
        }

        /// <summary>
        /// Same conversion as Bill_Date, applied to _LRDate. "2/10/2019" reads as "2019-10-2", with
        /// no zero padding added.
        /// </summary>
        public string LRDate
        {
            get
            {
                if (!string.IsNullOrEmpty(_LRDate))
                {
                    if (_LRDate.Length < 11)
                    {
                        string[] LRDate1 = _LRDate.Split('/');
                        string LRDate2 = LRDate1[2] + '-' + LRDate1[1] + '-' + LRDate1[0];
                        return LRDate2;
                    }
                    else
                    {
                        string[] LRDate11 = _LRDate.Split(' ');
                        string[] LRDate1 = LRDate11[0].Split('/');
                        string LRDate2 = LRDate1[2] + '-' + LRDate1[1] + '-' + LRDate1[0];
                        // Day and month keep whatever width they had in the stored text.
                        string LRDate21 = LRDate2 + ' ' + LRDate11[1] + ' ' + LRDate11[2];
                        return LRDate21;
                    }
                }
                else
                {
                    return _LRDate;
                }
            }
            set { _LRDate = value; }
        }

        public string TransporterName
        {
            get { return _TransporterName; }
            set { _TransporterName = value; }
        }

        public double? CustomerFeedBack
        {
            get { return _CustomerFeedBack; }
            set { _CustomerFeedBack = value; }
        }

        public string BillHeading
        {
            get { return _BillHeading; }
            set { _BillHeading = value; }
        }

        public string BillSubject
        {
            get { return _BillSubject; }
            set { _BillSubject = value; }
        }

        public double? Order_Id
        {
            get { return _Order_Id; }
            set { _Order_Id = value; }
        }

        public double? OtherCharges
        {
            get { return _OtherCharges; }
            set { _OtherCharges = value; }
        }

        public string DocumentThrough
        {
            get { return _DocumentThrough; }
            set { _DocumentThrough = value; }
        }

        /// <summary>
        /// Same conversion as Bill_Date. "18/04/2020 03:00:00 PM" reads as "2020-04-18 03:00:00
        /// PM", and a null value returns null.
        /// </summary>
        public string Order_Date
        {
            get
            {
                if (!string.IsNullOrEmpty(_Order_Date))
                {
                    if (_Order_Date.Length < 11)
                    {
                        // Needs three slash-separated parts, or indexing throws
                        // IndexOutOfRangeException.
                        string[] Order_Date1 = _Order_Date.Split('/');
                        string Order_Date2 = Order_Date1[2] + '-' + Order_Date1[1] + '-' + Order_Date1[0];
                        return Order_Date2;
                    }
                    else
                    {
                        string[] Order_Date11 = _Order_Date.Split(' ');
                        string[] Order_Date1 = Order_Date11[0].Split('/');
                        string Order_Date2 = Order_Date1[2] + '-' + Order_Date1[1] + '-' + Order_Date1[0];
                        string Order_Date21 = Order_Date2 + ' ' + Order_Date11[1] + ' ' + Order_Date11[2];
                        return Order_Date21;
                    }
                }
                else
                {
                    return _Order_Date;
                }
            }
            set { _Order_Date = value; }
        }

        public string Order_No
        {
            get { return _Order_No; }
            set { _Order_No = value; }
        }

        public string IsDirectSales
        {
            get { return _IsDirectSales; }
            set { _IsDirectSales = value; }
        }

        public string Plant
        {
            get { return _Plant; }
            set { _Plant = value; }
        }

        public string Department
        {
            get { return _Department; }
            set { _Department = value; }
        }

        public string Attn1
        {
            get { return _Attn1; }
            set { _Attn1 = value; }
        }

        public string Attn2
        {
            get { return _Attn2; }
            set { _Attn2 = value; }
        }

        public string DetailBill
        {
            get { return _DetailBill; }
            set { _DetailBill = value; }
        }

        public string Entry
        {
            get { return _Entry; }
            set { _Entry = value; }
        }

        public string BillHeading1
        {
            get { return _BillHeading1; }
            set { _BillHeading1 = value; }
        }

        public string FONo
        {
            get { return _FONo; }
            set { _FONo = value; }
        }

        public double? EduCessPerc
        {
            get { return _EduCessPerc; }
            set { _EduCessPerc = value; }
        }

        public double? EduCessRs
        {
            get { return _EduCessRs; }
            set { _EduCessRs = value; }
        }

        public double? SHEEduCessPerc
        {
            get { return _SHEEduCessPerc; }
            set { _SHEEduCessPerc = value; }
        }

        public double? SHEEduCessRs
        {
            get { return _SHEEduCessRs; }
            set { _SHEEduCessRs = value; }
        }

        /// <summary>
        /// A double, so 0, 1, null or any other number may be stored. No meaning is enforced here.
        /// </summary>
        public double? NoRounding
        {
            get { return _NoRounding; }
            set { _NoRounding = value; }
        }

        public string IncludingVATNotice
        {
            get { return _IncludingVATNotice; }
            set { _IncludingVATNotice = value; }
        }

        public string TransportMode
        {
            get { return _TransportMode; }
            set { _TransportMode = value; }
        }

        public string TransportAddress
        {
            get { return _TransportAddress; }
            set { _TransportAddress = value; }
        }

        public string TransportContact
        {
            get { return _TransportContact; }
            set { _TransportContact = value; }
        }

        /// <summary>
        /// Same conversion as Bill_Date. A timestamp such as "20/05/2021 10:10:10 AM" reads as
        /// "2021-05-20 10:10:10 AM".
        /// </summary>
        public string InsertTime
        {
            get
            {
                if (!string.IsNullOrEmpty(_InsertTime))
                {
                    if (_InsertTime.Length < 11)
                    {
                        string[] InsertTime1 = _InsertTime.Split('/');
                        string InsertTime2 = InsertTime1[2] + '-' + InsertTime1[1] + '-' + InsertTime1[0];
                        return InsertTime2;
                    }
                    else
                    {
                        // A timestamp written with a 24-hour clock has only two space-separated
                        // parts, so reading index 2 below throws.
                        string[] InsertTime11 = _InsertTime.Split(' ');
                        string[] InsertTime1 = InsertTime11[0].Split('/');
                        string InsertTime2 = InsertTime1[2] + '-' + InsertTime1[1] + '-' + InsertTime1[0];
                        string InsertTime21 = InsertTime2 + ' ' + InsertTime11[1] + ' ' + InsertTime11[2];
                        return InsertTime21;
                    }
                }
                else
                {
                    return _InsertTime;
                }
            }
            set { _InsertTime = value; }
        }

        /// <summary>
        /// Same conversion as InsertTime, applied to _UpdateTime. Setting one time never changes
        /// the other.
        /// </summary>
        public string UpdateTime
        {
            get
            {
                if (!string.IsNullOrEmpty(_UpdateTime))
                {
                    if (_UpdateTime.Length < 11)
                    {
                        string[] UpdateTime1 = _UpdateTime.Split('/');
                        string UpdateTime2 = UpdateTime1[2] + '-' + UpdateTime1[1] + '-' + UpdateTime1[0];
                        return UpdateTime2;
                    }
                    else
                    {
                        // For "21/05/2021 04:20:00 PM", the parts are "21/05/2021", "04:20:00" and
                        // "PM".
                        string[] UpdateTime11 = _UpdateTime.Split(' ');
                        string[] UpdateTime1 = UpdateTime11[0].Split('/');
                        string UpdateTime2 = UpdateTime1[2] + '-' + UpdateTime1[1] + '-' + UpdateTime1[0];
                        string UpdateTime21 = UpdateTime2 + ' ' + UpdateTime11[1] + ' ' + UpdateTime11[2];
                        return UpdateTime21;
                    }
                }
                else
                {
                    return _UpdateTime;
                }
            }
            set { _UpdateTime = value; }
        }

        public string InsertComputerName
        {
            get { return _InsertComputerName; }
            set { _InsertComputerName = value; }
        }

        public string UpdateComputerName
        {
            get { return _UpdateComputerName; }
            set { _UpdateComputerName = value; }
        }

        public string DocNo
        {
            get { return _DocNo; }
            set { _DocNo = value; }
        }

        public string OtherSign
        {
            get { return _OtherSign; }
            set { _OtherSign = value; }
        }

        public string BillFreeText
        {
            get { return _BillFreeText; }
            set { _BillFreeText = value; }
        }

        /// <summary>
        /// A double used as a flag. Null, 0 and 1 stay distinct, and any other number is stored
        /// too.
        /// </summary>
        public double? IsDisplayBroker
        {
            get { return _IsDisplayBroker; }
            set { _IsDisplayBroker = value; }
        }

        public string DelvAddress
        {
            get { return _DelvAddress; }
            set { _DelvAddress = value; }
        }

        public double? TdsPerc
        {
            get { return _TdsPerc; }
            set { _TdsPerc = value; }
        }

        public double? TdsAmt
        {
            get { return _TdsAmt; }
            set { _TdsAmt = value; }
        }

        public double? VatPercOnTotalAmt
        {
            get { return _VatPercOnTotalAmt; }
            set { _VatPercOnTotalAmt = value; }
        }

        public double? TdsPercOnTotalAmt
        {
            get { return _TdsPercOnTotalAmt; }
            set { _TdsPercOnTotalAmt = value; }
        }

        /// <summary>
        /// Same pattern as IsDisplayBroker. The value is stored as given, and nothing here sets it
        /// after printing.
        /// </summary>
        public double? IsBillPrinted
        {
            get { return _IsBillPrinted; }
            set { _IsBillPrinted = value; }
        }

        public double? DiscPer2
        {
            get { return _DiscPer2; }
            set { _DiscPer2 = value; }
        }

        public double? DiscAmt2
        {
            get { return _DiscAmt2; }
            set { _DiscAmt2 = value; }
        }

        public double? Pkg
        {
            get { return _Pkg; }
            set { _Pkg = value; }
        }

        /// <summary>
        /// Numeric, and separate from the string DocNo property above.
        /// </summary>
        public double? Doc_No
        {
            get { return _Doc_No; }
            set { _Doc_No = value; }
        }

        /// <summary>
        /// int? rather than double?. A double value needs an explicit cast before it can be
        /// assigned here.
        /// </summary>
        public int? cformgiven
        {
            get { return _cformgiven; }
            set { _cformgiven = value; }
        }

        public double? CommissionPer
        {
            get { return _CommissionPer; }
            set { _CommissionPer = value; }
        }

        public double? CommissionAmt
        {
            get { return _CommissionAmt; }
            set { _CommissionAmt = value; }
        }

        public double? SeriesId
        {
            get { return _SeriesId; }
            set { _SeriesId = value; }
        }

        public double? swachhbharatAmt
        {
            get { return _swachhbharatAmt; }
            set { _swachhbharatAmt = value; }
        }

        public double? swachhbharatper
        {
            get { return _swachhbharatper; }
            set { _swachhbharatper = value; }
        }

        public double? KrishiKalyanAmt
        {
            get { return _KrishiKalyanAmt; }
            set { _KrishiKalyanAmt = value; }
        }

        public double? KrishiKalyanper
        {
            get { return _KrishiKalyanper; }
            set { _KrishiKalyanper = value; }
        }

        public double? customer_id
        {
            get { return _customer_id; }
            set { _customer_id = value; }
        }

        public double? PriceListID
        {
            get { return _PriceListID; }
            set { _PriceListID = value; }
        }

        public double? Advance_Amount
        {
            get { return _Advance_Amount; }
            set { _Advance_Amount = value; }
        }

        public double? IGSTNETTAXPerc
        {
            get { return _IGSTNETTAXPerc; }
            set { _IGSTNETTAXPerc = value; }
        }

        public double? IGSTNETTAXAmt
        {
            get { return _IGSTNETTAXAmt; }
            set { _IGSTNETTAXAmt = value; }
        }

        public double? UGSTNETTAXPerc
        {
            get { return _UGSTNETTAXPerc; }
            set { _UGSTNETTAXPerc = value; }
        }

        public double? UGSTNETTAXAmt
        {
            get { return _UGSTNETTAXAmt; }
            set { _UGSTNETTAXAmt = value; }
        }

        public string SalesState
        {
            get { return _SalesState; }
            set { _SalesState = value; }
        }

        public double? CessNETTAXPerc
        {
            get { return _CessNETTAXPerc; }
            set { _CessNETTAXPerc = value; }
        }

        public double? CessNETTAXAmt
        {
            get { return _CessNETTAXAmt; }
            set { _CessNETTAXAmt = value; }
        }

        /// <summary>
        /// One of ten string slots. Each is read and written verbatim with no checks.
        /// </summary>
        public string FieldNo1
        {
            get { return _FieldNo1; }
            set { _FieldNo1 = value; }
        }

        public string FieldNo2
        {
            get { return _FieldNo2; }
            set { _FieldNo2 = value; }
        }

        public string FieldNo3
        {
            get { return _FieldNo3; }
            set { _FieldNo3 = value; }
        }

        public string FieldNo4
        {
            get { return _FieldNo4; }
            set { _FieldNo4 = value; }
        }

        public string FieldNo5
        {
            get { return _FieldNo5; }
            set { _FieldNo5 = value; }
        }

        public string FieldNo6
        {
            get { return _FieldNo6; }
            set { _FieldNo6 = value; }
        }

        public string FieldNo7
        {
            get { return _FieldNo7; }
            set { _FieldNo7 = value; }
        }

        public string FieldNo8
        {
            get { return _FieldNo8; }
            set { _FieldNo8 = value; }
        }

        public string FieldNo9
        {
            get { return _FieldNo9; }
            set { _FieldNo9 = value; }
        }

        public string FieldNo10
        {
            get { return _FieldNo10; }
            set { _FieldNo10 = value; }
        }

        /// <summary>
        /// Written with block-bodied accessors, but behaves like the one-line properties: a plain
        /// read and write of the field.
        /// </summary>
        public string ShippingPartyName
        {
            get
            {
                return _ShippingPartyName;
            }

            set
            {
                _ShippingPartyName = value;
            }
        }

        public string ShippingAddress
        {
            get
            {
                return _ShippingAddress;
            }

            set
            {
                _ShippingAddress = value;
            }
        }

        public string ShippingMobile
        {
            get
            {
                return _ShippingMobile;
            }

            set
            {
                _ShippingMobile = value;
            }
        }

        public string ShippingPanNo
        {
            get
            {
                return _ShippingPanNo;
            }

            set
            {
                _ShippingPanNo = value;
            }
        }

        public string ShippingGSTINNo
        {
            get
            {
                return _ShippingGSTINNo;
            }

            set
            {
                _ShippingGSTINNo = value;
            }
        }

        public string ShippingState
        {
            get
            {
                return _ShippingState;
            }

            set
            {
                _ShippingState = value;
            }
        }

        public string SEZSales
        {
            get
            {
                return _SEZSales;
            }

            set
            {
                _SEZSales = value;
            }
        }

        /// <summary>
        /// Same conversion as Bill_Date. "01/12/2022" reads as "2022-12-01", while DeliveryTime
        /// below is not reshaped.
        /// </summary>
        public string ActualDeliveryDate
        {
            get
            {
                if (!string.IsNullOrEmpty(_ActualDeliveryDate))
                {
                    if (_ActualDeliveryDate.Length < 11)
                    {
                        string[] ActualDeliveryDate1 = _ActualDeliveryDate.Split('/');
                        string ActualDeliveryDate2 = ActualDeliveryDate1[2] + '-' + ActualDeliveryDate1[1] + '-' + ActualDeliveryDate1[0];
                        return ActualDeliveryDate2;
                    }
                    else
                    {
                        // For "01/12/2022 06:30:00 PM", the date part is reordered and the time
                        // and marker are kept.
                        string[] ActualDeliveryDate11 = _ActualDeliveryDate.Split(' ');
                        string[] ActualDeliveryDate1 = ActualDeliveryDate11[0].Split('/');
                        string ActualDeliveryDate2 = ActualDeliveryDate1[2] + '-' + ActualDeliveryDate1[1] + '-' + ActualDeliveryDate1[0];
                        string ActualDeliveryDate21 = ActualDeliveryDate2 + ' ' + ActualDeliveryDate11[1] + ' ' + ActualDeliveryDate11[2];
                        return ActualDeliveryDate21;
                    }
                }
                else
                {
                    return _ActualDeliveryDate;
                }
            }

            set
            {
                // Stores the text unchanged. The reshaping happens only in the getter above.
                _ActualDeliveryDate = value;
            }
        }

        public double? SM_DcNo
        {
            get { return _SM_DcNo; }
            set { _SM_DcNo = value; }
        }

        public double? DcRowId
        {
            get { return _DcRowId; }
            set { _DcRowId = value; }
        }

        #region NewdcpropertyRegion
        /// <summary>
        /// Pass-through of a number, not linked to Advance_Amount or NetAmount.
        /// </summary>
        public double? DeliveryPaidAmount
        {
            get
            {
                return _DeliveryPaidAmount;
            }

            set
            {
                _DeliveryPaidAmount = value;
            }
        }

        public string DeliveryPersonName
        {
            get
            {
                return _DeliveryPersonName;
            }

            set
            {
                _DeliveryPersonName = value;
            }
        }

        public string DeliveryReceiverName
        {
            get
            {
                return _DeliveryReceiverName;
            }

            set
            {
                _DeliveryReceiverName = value;
            }
        }

        /// <summary>
        /// Returned exactly as stored. Unlike the date getters, no splitting happens here, so any
        /// text format is kept.
        /// </summary>
        public string DeliveryTime
        {
            get
            {
                return _DeliveryTime;
            }

            set
            {
                _DeliveryTime = value;
            }
        }

        public string DeliveryType
        {
            get
            {
                return _DeliveryType;
            }

            set
            {
                _DeliveryType = value;
            }
        }

        /// <summary>
        /// Same conversion as Bill_Date. "5/1/2023" reads as "2023-1-5", and text without three
        /// slash-separated parts throws on read.
        /// </summary>
        public string ExpectedDeliveryDate
        {
            get
            {
                if (!string.IsNullOrEmpty(_ExpectedDeliveryDate))
                {
                    if (_ExpectedDeliveryDate.Length < 11)
                    {
                        string[] ExpectedDeliveryDate1 = _ExpectedDeliveryDate.Split('/');
                        string ExpectedDeliveryDate2 = ExpectedDeliveryDate1[2] + '-' + ExpectedDeliveryDate1[1] + '-' + ExpectedDeliveryDate1[0];
                        return ExpectedDeliveryDate2;
                    }
                    else
                    {
                        // A value such as "05/01/2023 09:00:00 AM" keeps "09:00:00" and "AM" after
                        // the reordered date.
                        string[] ExpectedDeliveryDate11 = _ExpectedDeliveryDate.Split(' ');
                        string[] ExpectedDeliveryDate1 = ExpectedDeliveryDate11[0].Split('/');
                        string ExpectedDeliveryDate2 = ExpectedDeliveryDate1[2] + '-' + ExpectedDeliveryDate1[1] + '-' + ExpectedDeliveryDate1[0];
                        string ExpectedDeliveryDate21 = ExpectedDeliveryDate2 + ' ' + ExpectedDeliveryDate11[1] + ' ' + ExpectedDeliveryDate11[2];
                        return ExpectedDeliveryDate21;
                    }
                }
                else
                {
                    return _ExpectedDeliveryDate;
                }
            }

            set
            {
                _ExpectedDeliveryDate = value;
            }
        }

        public string InwardRegisterNo
        {
            get
            {
                return _InwardRegisterNo;
            }

            set
            {
                _InwardRegisterNo = value;
            }
        }

        /// <summary>
        /// int?, so the value here is integral. Null means unset and is distinct from 0.
        /// </summary>
        public int? TaxableSales
        {
            get
            {
                return _TaxableSales;
            }

            set
            {
                _TaxableSales = value;
            }
        }

        public string SubSupplyType
        {
            get
            {
                return _SubSupplyType;
            }

            set
            {
                _SubSupplyType = value;
            }
        }

        /// <summary>
        /// Stored apart from the SubSupplyType text, and neither is derived from the other.
        /// </summary>
        public double? SubSupplyId
        {
            get
            {
                return _SubSupplyId;
            }

            set
            {
                _SubSupplyId = value;
            }
        }

        public string TransMode
        {
            get
            {
                return _TransMode;
            }

            set
            {
                _TransMode = value;
            }
        }

        public double? TransModeId
        {
            get
            {
                return _TransModeId;
            }

            set
            {
                _TransModeId = value;
            }
        }

        public string VehicleType
        {
            get
            {
                return _VehicleType;
            }

            set
            {
                _VehicleType = value;
            }
        }

        public string TransType
        {
            get
            {
                return _TransType;
            }

            set
            {
                _TransType = value;
            }
        }

        public double? TransTypeId
        {
            get
            {
                return _TransTypeId;
            }

            set
            {
                _TransTypeId = value;
            }
        }

        public string TransporterGSTNo
        {
            get
            {
                return _TransporterGSTNo;
            }

            set
            {
                _TransporterGSTNo = value;
            }
        }
        #endregion

        public string Sales_Barcode
        {
            get
            {
                return _Sales_Barcode;
            }

            set
            {
                _Sales_Barcode = value;
            }
        }

        /// <summary>
        /// int? flag. Nothing in this class multiplies CessRatePerQty by a quantity when it is set.
        /// </summary>
        public int? IsCessPerQty
        {
            get
            {
                return _IsCessPerQty;
            }

            set
            {
                _IsCessPerQty = value;
            }
        }

        public double? CessRatePerQty
        {
            get
            {
                return _CessRatePerQty;
            }

            set
            {
                _CessRatePerQty = value;
            }
        }

        /// <summary>
        /// Percentage slot. TCSAmt is not computed from it.
        /// </summary>
        public double? TCSPerc
        {
            get
            {
                return _TCSPerc;
            }

            set
            {
                _TCSPerc = value;
            }
        }

        public double? TCSAmt
        {
            get
            {
                return _TCSAmt;
            }

            set
            {
                _TCSAmt = value;
            }
        }
        #endregion
        //---transfer_rowid use for application only----
        public double? transfer_rowid
        {
            // Backed by _transfer_rowid, which is declared apart from the other fields and outside
            // the Properties region. Like them, it starts null and is read and written unchanged.
            get { return _transfer_rowid; }
            set { _transfer_rowid = value; }
        }
    }
}
