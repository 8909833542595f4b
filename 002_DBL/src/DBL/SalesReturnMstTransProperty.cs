/*
 * Holds one sales-return transaction row as settable properties: every numeric property is double?
 * and starts null, and Table_name starts as "SalesReturnMstTrans". It carries the same core and
 * tax fields as PurchaseMasterTransProperty and adds MrpRate. It lacks cut, discamt, discamt2,
 * RateCalUnit, CubicRound, IsFreeQty, the CubicOrignal group and the SchemeItemWiseItemFreeQty
 * fields. Values are stored as set, and no property is computed from another. InsertTime and
 * UpdateTime convert slash-separated dates to hyphenated reverse order on read. Unlike the
 * purchase class, they apply that conversion to every non-empty value without checking for '/'.
 */
using System;
namespace DBL
{
public class SalesReturnMstTransProperty
    {
        /// <summary>
        /// This is the only field with a starting value; a caller can overwrite it on a single
        /// instance.
        /// </summary>
        private string _Table_name = "SalesReturnMstTrans";
        public string Table_name
        {
            get { return _Table_name; }
            set { _Table_name = value; }
        }
        /// <summary>
        /// Numeric fields are double? throughout, so an unset id or amount reads back as null
        /// rather than 0.
        /// </summary>
        private double? _RowID;
        public double? RowID
        {
            get { return _RowID; }
            set { _RowID = value; }
        }
        private double? _Purchase_Id;
        public double? Purchase_Id
        {
            get { return _Purchase_Id; }
            set { _Purchase_Id = value; }
        }
        private double? _Item_Id;
        public double? Item_Id
        {
            get { return _Item_Id; }
            set { _Item_Id = value; }
        }
        private double? _Qty;
        public double? Qty
        {
            get { return _Qty; }
            set { _Qty = value; }
        }
        private double? _Rate;
        public double? Rate
        {
            get { return _Rate; }
            set { _Rate = value; }
        }
        private double? _Discount;
        public double? Discount
        {
            get { return _Discount; }
            set { _Discount = value; }
        }
        /// <summary>
        /// Amount is stored as given and is not recomputed from Qty, Rate or the discounts.
        /// </summary>
        private double? _Amount;
        public double? Amount
        {
            get { return _Amount; }
            set { _Amount = value; }
        }
        private double? _Packing_Qty;
        public double? Packing_Qty
        {
            get { return _Packing_Qty; }
            set { _Packing_Qty = value; }
        }
        private double? _NoOfQty;
        public double? NoOfQty
        {
            get { return _NoOfQty; }
            set { _NoOfQty = value; }
        }
        private string _SerialNo;
        public string SerialNo
        {
            get { return _SerialNo; }
            set { _SerialNo = value; }
        }
        private double? _Breakage;
        public double? Breakage
        {
            get { return _Breakage; }
            set { _Breakage = value; }
        }
        private double? _Unit_Id;
        public double? Unit_Id
        {
            get { return _Unit_Id; }
            set { _Unit_Id = value; }
        }
        private double? _GoDown_Id;
        public double? GoDown_Id
        {
            get { return _GoDown_Id; }
            set { _GoDown_Id = value; }
        }
        private double? _ItemComp_Id;
        public double? ItemComp_Id
        {
            get { return _ItemComp_Id; }
            set { _ItemComp_Id = value; }
        }
        /// <summary>
        /// VATTAX and VATAmt, and VATADDTAX and VATADDAmt, are kept as independent values with no
        /// recalculation between them.
        /// </summary>
        private double? _VATTAX;
        public double? VATTAX
        {
            get { return _VATTAX; }
            set { _VATTAX = value; }
        }
        private double? _MeterLT;
        public double? MeterLT
        {
            get { return _MeterLT; }
            set { _MeterLT = value; }
        }
        /// <summary>
        /// SerialNo and SerialNo1 to SerialNo3 are unrelated free-text fields with no format check.
        /// </summary>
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
        private double? _VATAmt;
        public double? VATAmt
        {
            get { return _VATAmt; }
            set { _VATAmt = value; }
        }
        private double? _VATADDTAX;
        public double? VATADDTAX
        {
            get { return _VATADDTAX; }
            set { _VATADDTAX = value; }
        }
        private double? _VATADDAmt;
        public double? VATADDAmt
        {
            get { return _VATADDAmt; }
            set { _VATADDAmt = value; }
        }
        private double? _DirectRate;
        public double? DirectRate
        {
            get { return _DirectRate; }
            set { _DirectRate = value; }
        }
        private double? _Discount2;
        public double? Discount2
        {
            get { return _Discount2; }
            set { _Discount2 = value; }
        }
        private string _InsertTime;
        public string InsertTime
        {
            get
            {
                // Every non-empty value enters the conversion with no '/' check, so the stored
                // date text must contain three '/'-separated parts for the index reads below.
                if (!string.IsNullOrEmpty(_InsertTime))
                {
                    // For example, "05/03/2021" (length 10) is returned as "2021-03-05".
                    if (_InsertTime.Length < 11)
                    {
                        string[] Dateonly = _InsertTime.Split('/');
                        string Newdate = Dateonly[2] + "-" + Dateonly[1] + "-" + Dateonly[0];
                        return Newdate;
                    }
                    else
                    {
                        string[] DateandTime = _InsertTime.Split(' ');
                        string[] Date = DateandTime[0].Split('/');
                        string Newdate = Date[2] + "-" + Date[1] + "-" + Date[0];
                        // Only tokens 1 and 2 after the date are kept, so the long form needs a
                        // date, a time and one more token. For example, "05/03/2021 10:30:00 AM"
                        // becomes "2021-03-05 10:30:00 AM", and any fourth token is not included
                        // in the result.
                        string Newdate1 = Newdate + " " + DateandTime[1] + " " + DateandTime[2];
                        return Newdate1;
                    }
                }
                else
                {
                    return _InsertTime;
                }
            }
            // Stores the raw text; conversion happens only in the getter, on every read.
            set { _InsertTime = value; }
        }
        private string _UpdateTime;
        public string UpdateTime
        {
            get
            {
                // The conversion is the same as InsertTime's, including the absence of a '/'
                // check, so keep the two getters in step when changing the date handling.
                if (!string.IsNullOrEmpty(_UpdateTime))
                {
                    if (_UpdateTime.Length < 11)
                    {
                        string[] Dateonly = _UpdateTime.Split('/');
                        string Newdate = Dateonly[2] + "-" + Dateonly[1] + "-" + Dateonly[0];
                        return Newdate;
                    }
                    else
                    {
                        string[] DateandTime = _UpdateTime.Split(' ');
                        string[] Date = DateandTime[0].Split('/');
                        string Newdate = Date[2] + "-" + Date[1] + "-" + Date[0];
                        // For example, "31/12/2020 11:59:59 PM" reads back as "2020-12-31 11:59:59
                        // PM". A value of 11 or more characters needs three space-separated
                        // tokens, so a date followed only by a 24-hour time does not fit this
                        // shape.
                        string Newdate1 = Newdate + " " + DateandTime[1] + " " + DateandTime[2];
                        return Newdate1;
                    }
                }
                else
                {
                    return _UpdateTime;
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
        private double? _Commission;
        public double? Commission
        {
            get { return _Commission; }
            set { _Commission = value; }
        }
        private double? _ItemOrder;
        public double? ItemOrder
        {
            get { return _ItemOrder; }
            set { _ItemOrder = value; }
        }
        /// <summary>
        /// MrpRate exists in this row class but not in the purchase row, and it is stored as given.
        /// </summary>
        private double? _MrpRate;
        public double? MrpRate
        {
            get { return _MrpRate; }
            set { _MrpRate = value; }
        }
        private string _TransBarcode;
        public string TransBarcode
        {
            get { return _TransBarcode; }
            set { _TransBarcode = value; }
        }
        /// <summary>
        /// CubicTotal is kept separately and is not computed from the three dimensions here.
        /// </summary>
        private double? _CubicLength;
        public double? CubicLength
        {
            get { return _CubicLength; }
            set { _CubicLength = value; }
        }
        private double? _CubicWidth;
        public double? CubicWidth
        {
            get { return _CubicWidth; }
            set { _CubicWidth = value; }
        }
        private double? _CubicHeight;
        public double? CubicHeight
        {
            get { return _CubicHeight; }
            set { _CubicHeight = value; }
        }
        private double? _CubicTotal;
        public double? CubicTotal
        {
            get { return _CubicTotal; }
            set { _CubicTotal = value; }
        }
        /// <summary>
        /// Each tax percentage has a matching amount property, and this class derives neither from
        /// the other.
        /// </summary>
        private double? _IGSTTAXPerc;
        public double? IGSTTAXPerc
        {
            get { return _IGSTTAXPerc; }
            set { _IGSTTAXPerc = value; }
        }
        private double? _IGSTTAXAmt;
        public double? IGSTTAXAmt
        {
            get { return _IGSTTAXAmt; }
            set { _IGSTTAXAmt = value; }
        }
        private double? _UGSTTAXPerc;
        public double? UGSTTAXPerc
        {
            get { return _UGSTTAXPerc; }
            set { _UGSTTAXPerc = value; }
        }
        private double? _UGSTTAXAmt;
        public double? UGSTTAXAmt
        {
            get { return _UGSTTAXAmt; }
            set { _UGSTTAXAmt = value; }
        }
        private double? _CessTAXPerc;
        public double? CessTAXPerc
        {
            get { return _CessTAXPerc; }
            set { _CessTAXPerc = value; }
        }
        private double? _CessTAXAmt;
        public double? CessTAXAmt
        {
            get { return _CessTAXAmt; }
            set { _CessTAXAmt = value; }
        }
        private double? _transfer_rowid;
        public double? transfer_rowid
        {
            get { return _transfer_rowid; }
            set { _transfer_rowid = value; }
        }
    }
}
