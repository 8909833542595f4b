/*
 * Holds one row of purchase transaction data as plain settable properties: every numeric property
 * is double? and starts null, and Table_name starts as the literal "PurchaseMasterTrans". No
 * property is validated or computed from another, so amounts, tax amounts and totals read back
 * exactly as callers set them. InsertTime and UpdateTime are the only members with logic. Each
 * stores raw text and, on read, rewrites a slash-separated date into hyphenated reverse order,
 * keeping any text after the first space. A value read from either can be assigned back unchanged,
 * because the converted form has no '/' and passes through untouched.
 */
using System;

namespace DBL
{
public class PurchaseMasterTransProperty
{
    /// <summary>
    /// This is the one field with a starting value. The public setter lets a caller replace it on a
    /// single instance while other instances keep the literal.
    /// </summary>
    private string _Table_name = "PurchaseMasterTrans";
    public string Table_name
    {
        get { return _Table_name; }
        set { _Table_name = value; }
    }
    /// <summary>
    /// Numeric fields such as this one are double?, so an unset value reads back as null rather
    /// than zero.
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
    /// Amount is not derived from Qty, Rate or either discount here; whatever the caller sets is
    /// what is read back.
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
    /// VATTAX and VATAmt, and likewise VATADDTAX and VATADDAmt, are independent stored values; no
    /// setter recalculates one from the other.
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
    /// SerialNo and SerialNo1 to SerialNo3 are separate free-text fields with no format or
    /// uniqueness check.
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
            // Null or empty stored values, and values with no '/' (already year-month-day), are
            // returned exactly as stored, with no conversion.
            if (!string.IsNullOrEmpty(_InsertTime) && _InsertTime.Contains("/"))
            {
                // For example, "05/03/2021" has length 10, splits into 05, 03 and 2021, and is
                // returned as "2021-03-05". The three parts are read by index, so a short value
                // must carry two '/' separators.
                if (_InsertTime.Length < 11)
                {
                    string[] Dateonly = _InsertTime.Split('/');
                    string Newdate = Dateonly[2] + "-" + Dateonly[1] + "-" + Dateonly[0];
                    return Newdate;
                }
                else
                {
                    // Longer values are a date and the time after its first space, with or
                    // without AM/PM.
                    string[] DateandTime = _InsertTime.Split(' ');
                    // Only the first space-delimited token is treated as the date, and it needs
                    // three '/'-separated parts just like the short form.
                    string[] Date = DateandTime[0].Split('/');
                    string Newdate = Date[2] + "-" + Date[1] + "-" + Date[0];
                    // Joining the remaining tokens with single spaces rebuilds the tail exactly,
                    // extra spaces included, because Split(' ') leaves an empty entry for each
                    // repeated space. For example, "05/03/2021 10:30:00 AM" becomes "2021-03-05
                    // 10:30:00 AM", and "05/03/2021 10:30" becomes "2021-03-05 10:30".
                    string Newdate1 = Newdate + " " + string.Join(" ", DateandTime, 1, DateandTime.Length - 1);
                    return Newdate1;
                }
            }
            else
            {
                return _InsertTime;
            }
        }
        // Raw text is stored here and only the getter converts it; the getter's output copied
        // back into this setter has no '/' and reads back unchanged.
        set { _InsertTime = value; }
    }
    private string _UpdateTime;
    public string UpdateTime
    {
        get
        {
            // This conversion mirrors InsertTime step for step, so a change to the date format
            // handling has to be made in both getters.
            if (!string.IsNullOrEmpty(_UpdateTime) && _UpdateTime.Contains("/"))
            {
                // Ten characters or fewer is read as a date only; anything longer is split into
                // the date and the time after it.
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
                    // PM". With a 24-hour tail such as "31/12/2020 23:59", only that one token
                    // follows the date.
                    string Newdate1 = Newdate + " " + string.Join(" ", DateandTime, 1, DateandTime.Length - 1);
                    return Newdate1;
                }
            }
            else
            {
                return _UpdateTime;
            }
        }
        // As with InsertTime, the raw text is kept here and converted on every read, so the field
        // holds the hyphenated form only if a caller assigns one.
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
    private string _RateCalUnit;
    public string RateCalUnit
    {
        get { return _RateCalUnit; }
        set { _RateCalUnit = value; }
    }
    private double? _cut;
    public double? cut
    {
        get { return _cut; }
        set { _cut = value; }
    }
    private double? _discamt;
    public double? discamt
    {
        get { return _discamt; }
        set { _discamt = value; }
    }
    private double? _discamt2;
    public double? discamt2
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
    /// <summary>
    /// CubicTotal is stored separately from CubicLength, CubicWidth and CubicHeight and is not
    /// computed from them here; the same holds for the CubicOrignal group further down.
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
    /// Each tax percentage below has a matching amount property, and this class derives neither
    /// from the other.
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
    private double? _CubicOrignalLength;
    public double? CubicOrignalLength
    {
        get { return _CubicOrignalLength; }
        set { _CubicOrignalLength = value; }
    }
    private double? _CubicOrignalWidth;
    public double? CubicOrignalWidth
    {
        get { return _CubicOrignalWidth; }
        set { _CubicOrignalWidth = value; }
    }
    private double? _CubicOrignalHeight;
    public double? CubicOrignalHeight
    {
        get { return _CubicOrignalHeight; }
        set { _CubicOrignalHeight = value; }
    }
    private double? _CubicOrignalTotal;
    public double? CubicOrignalTotal
    {
        get { return _CubicOrignalTotal; }
        set { _CubicOrignalTotal = value; }
    }
    private string _CubicRound;
    public string CubicRound
    {
        get { return _CubicRound; }
        set { _CubicRound = value; }
    }
    /// <summary>
    /// This is kept as a string rather than a bool, so any text a caller sets is stored without a
    /// check on its value.
    /// </summary>
    private string _IsFreeQty;
    public string IsFreeQty
    {
        get { return _IsFreeQty; }
        set { _IsFreeQty = value; }
    }
    private double? _SchemeItemWiseItemFreeQty_ID;
    public double? SchemeItemWiseItemFreeQty_ID
    {
        get { return _SchemeItemWiseItemFreeQty_ID; }
        set { _SchemeItemWiseItemFreeQty_ID = value; }
    }
    private double? _SchemeItemWiseItemFreeQty_UniqueID;
    public double? SchemeItemWiseItemFreeQty_UniqueID
    {
        get { return _SchemeItemWiseItemFreeQty_UniqueID; }
        set { _SchemeItemWiseItemFreeQty_UniqueID = value; }
    }
    private double? _transfer_rowid;
    public double? transfer_rowid
    {
        get { return _transfer_rowid; }
        set { _transfer_rowid = value; }
    }
}
}
