/*
 * Carries one item record as nullable fields exposed through plain get/set properties, with
 * Table_name starting as "ItemMaster". Numeric values are Nullable<double> apart from isCompound,
 * a Nullable<Int32>. Codes, names, paths and some flags such as IsSerial are strings. No property
 * validates its value or links to another, so callers fill whichever fields they need and unset
 * ones read back as null. Only InsertTime and UpdateTime do work on read, rewriting the stored
 * day/month/year text into year-month-day order.
 */
using System;
namespace DBL
{
    public class ItemMasterProperty
    {
        
        #region Property Varible
        /// <summary>
        /// Set when the instance is created and replaceable per instance through the setter;
        /// nothing else in the class reads it.
        /// </summary>
        private string _Table_name = "ItemMaster";
        public string Table_name
        {
            get { return _Table_name; }
            set { _Table_name = value; }
        }

		/// <summary>
		/// No field is initialised, so a new instance has every value null until its setter is
		/// called.
		/// </summary>
		private Nullable<double> _RowId;
		/// <summary>
		/// Item_Id is a string while RowId and the other identifiers are Nullable&lt;double&gt;, so
		/// it keeps leading zeros and non-digit characters exactly as assigned.
		/// </summary>
		private string _Item_Id;
		private string _Item_Name;
		private string _Item_Desc;
		private Nullable<double> _Item_Group_Id;
		private Nullable<double> _Item_Unit;
		private Nullable<double> _Open_Qty;
		private Nullable<double> _Rate;
		private Nullable<double> _User_Id;
		private Nullable<double> _Year_Id;
		private Nullable<double> _Comp_Id;
		private Nullable<double> _Purchase_Rate;
		private Nullable<double> _Sales_Rate;
		private string _TariffNO;
		private Nullable<double> _ReOrderLevel;
		private Nullable<double> _Vehicle_Id;
		private string _IDMarks;
		/// <summary>
		/// IsSerial is text, while IsSerialKeyCompulsary, IsBatchItem and IsActive are
		/// Nullable&lt;double&gt;. Values cannot move between the two kinds without a conversion.
		/// </summary>
		private string _IsSerial;
		private string _HSNNO;
		private Nullable<double> _VATTAX;
		private Nullable<double> _VATADDTAX;
		private Nullable<double> _MinimumSalesRate;
		private string _BarCode;
		private Nullable<double> _MeterQty;
		private string _MeterOperation;
		private Nullable<double> _ConvertRation;
		private Nullable<double> _DefaultPurchaseDisc;
		private Nullable<double> _DefaultSalesDisc;
		private string _Item_Tag;
		private string _InsertTime;
		private string _UpdateTime;
		private string _InsertComputerName;
		private string _UpdateComputerName;
		/// <summary>
		/// Mrpflag and Mrpflg are separate fields with separate properties; a value set on one
		/// never shows up in the other.
		/// </summary>
		private Nullable<double> _Mrpflag;
		private Nullable<double> _Mrpflg;
		private Nullable<double> _IsSerialKeyCompulsary;
		private Nullable<double> _IsSerialKeyQtyCompulsary;
		private Nullable<double> _IsBatchItem;
		private string _Image_Name;
		private string _Image_Path;
		private Nullable<double> _InStock;
		private Nullable<double> _IsActive;
		private string _Item_Type;
		private string _RateCalUnit;
		private Nullable<double> _ExpireInMonth;
		private Nullable<double> _Barcode_ID;
		/// <summary>
		/// The only integer nullable among these fields; assigning a double to it needs an explicit
		/// cast.
		/// </summary>
		private Nullable<Int32> _isCompound;
		private Nullable<double> _Item_SubGroup_Id;
		private string _Item_Alias;
		private Nullable<double> _stockinpcs;
		private Nullable<double> _convertinqty;
		private Nullable<double> _convertoutqty;
		private Nullable<double> _MRP_Rate;
		private string _Local_Name;
		private Nullable<double> _commission;
		private Nullable<double> _IsClothInventory;
		private string _RackNo;
		private Nullable<double> _IsCubic;
		private Nullable<double> _IGSTTAXPerc;
		private Nullable<double> _UGSTTAXPerc;
		private Nullable<double> _CessTAXPerc;
		private Nullable<double> _MarginPerc;
		private Nullable<double> _DefaultPackingQty;
        private string _GST_Item_Name;
        private string _GST_itemUnitName; 
        #endregion

        #region Property Structure
        public Nullable<double> RowId
		{
			get { return _RowId; }
			set { _RowId = value; }
		}
		/// <summary>
		/// Returns exactly the string that was assigned, including null or empty, with no trimming
		/// or case change.
		/// </summary>
		public string Item_Id
		{
			get { return _Item_Id; }
			set { _Item_Id = value; }
		}
		public string Item_Name
		{
			get { return _Item_Name; }
			set { _Item_Name = value; }
		}
		public string Item_Desc
		{
			get { return _Item_Desc; }
			set { _Item_Desc = value; }
		}
		public Nullable<double> Item_Group_Id
		{
			get { return _Item_Group_Id; }
			set { _Item_Group_Id = value; }
		}
		public Nullable<double> Item_Unit
		{
			get { return _Item_Unit; }
			set { _Item_Unit = value; }
		}
		public Nullable<double> Open_Qty
		{
			get { return _Open_Qty; }
			set { _Open_Qty = value; }
		}
		public Nullable<double> Rate
		{
			get { return _Rate; }
			set { _Rate = value; }
		}
		public Nullable<double> User_Id
		{
			get { return _User_Id; }
			set { _User_Id = value; }
		}
		public Nullable<double> Year_Id
		{
			get { return _Year_Id; }
			set { _Year_Id = value; }
		}
		public Nullable<double> Comp_Id
		{
			get { return _Comp_Id; }
			set { _Comp_Id = value; }
		}
		public Nullable<double> Purchase_Rate
		{
			get { return _Purchase_Rate; }
			set { _Purchase_Rate = value; }
		}
		public Nullable<double> Sales_Rate
		{
			get { return _Sales_Rate; }
			set { _Sales_Rate = value; }
		}
		public string TariffNO
		{
			get { return _TariffNO; }
			set { _TariffNO = value; }
		}
		public Nullable<double> ReOrderLevel
		{
			get { return _ReOrderLevel; }
			set { _ReOrderLevel = value; }
		}
		public Nullable<double> Vehicle_Id
		{
			get { return _Vehicle_Id; }
			set { _Vehicle_Id = value; }
		}
		public string IDMarks
		{
			get { return _IDMarks; }
			set { _IDMarks = value; }
		}
		/// <summary>
		/// Any string is accepted; nothing restricts it to a fixed set of flag values.
		/// </summary>
		public string IsSerial
		{
			get { return _IsSerial; }
			set { _IsSerial = value; }
		}
		public string HSNNO
		{
			get { return _HSNNO; }
			set { _HSNNO = value; }
		}
		public Nullable<double> VATTAX
		{
			get { return _VATTAX; }
			set { _VATTAX = value; }
		}
		public Nullable<double> VATADDTAX
		{
			get { return _VATADDTAX; }
			set { _VATADDTAX = value; }
		}
		public Nullable<double> MinimumSalesRate
		{
			get { return _MinimumSalesRate; }
			set { _MinimumSalesRate = value; }
		}
		public string BarCode
		{
			get { return _BarCode; }
			set { _BarCode = value; }
		}
		public Nullable<double> MeterQty
		{
			get { return _MeterQty; }
			set { _MeterQty = value; }
		}
		public string MeterOperation
		{
			get { return _MeterOperation; }
			set { _MeterOperation = value; }
		}
		public Nullable<double> ConvertRation
		{
			get { return _ConvertRation; }
			set { _ConvertRation = value; }
		}
		public Nullable<double> DefaultPurchaseDisc
		{
			get { return _DefaultPurchaseDisc; }
			set { _DefaultPurchaseDisc = value; }
		}
		public Nullable<double> DefaultSalesDisc
		{
			get { return _DefaultSalesDisc; }
			set { _DefaultSalesDisc = value; }
		}
		public string Item_Tag
		{
			get { return _Item_Tag; }
			set { _Item_Tag = value; }
		}
		/// <summary>
		/// Null or empty text is returned untouched; anything else is reformatted on every read
		/// without changing the stored field.
		/// </summary>
		public string InsertTime
		{
			get
			{
				if (!String.IsNullOrEmpty(_InsertTime))
				{

					// Text under 11 characters is taken as a date alone. It is split on '/' and
					// the three parts are reversed with dashes, so dd/MM/yyyy reads back as
					// yyyy-MM-dd. Fewer than two slashes makes dat[2] throw
					// IndexOutOfRangeException.
					if (_InsertTime.Length < 11)
					{
						string[] dat = _InsertTime.Split('/');
						string fDate = dat[2] + "-" + dat[1] + "-" + dat[0];

						return fDate;
					}
					else
					{
						// Longer text is split on spaces and needs at least three tokens,
						// otherwise p1[2] throws. The date token is reversed as above, the next
						// two tokens follow after single spaces, and any further tokens are
						// discarded.
						string[] p1 = _InsertTime.Split(' ');
						string[] dat1 = p1[0].Split('/');
						string p2 = p1[1];
						string fDate = dat1[2] + "-" + dat1[1] + "-" + dat1[0];
						string p3 = p1[2];

						return (fDate + " " + p2 + " " + p3);
					}

				}
				else
				{
					return _InsertTime;
				}
			}
			// Keeps the raw text. The getter's dash-separated output is not valid input: setting
			// it back gives a value with no '/', so dat[2] or dat1[2] is out of range on the next
			// read.
			set
			{
				_InsertTime = value;
			}
		}
		public string UpdateTime
		{
			get
			{
				// Mirrors InsertTime, with the same length test, split rules and exceptions on
				// text that lacks the expected parts.
				if (!String.IsNullOrEmpty(_UpdateTime))
				{

					// An 11-character or longer value goes to the space-splitting branch even if
					// it holds only a date. With no space in it, p1[1] throws.
					if (_UpdateTime.Length < 11)
					{
						string[] dat = _UpdateTime.Split('/');
						string fDate = dat[2] + "-" + dat[1] + "-" + dat[0];

						return fDate;

					}
					else
					{
						// The token after the date is copied verbatim, as is the one after it; the
						// time is never parsed, so its format is whatever was stored.
						string[] p1 = _UpdateTime.Split(' ');
						string[] dat1 = p1[0].Split('/');
						string p2 = p1[1];
						string fDate = dat1[2] + "-" + dat1[1] + "-" + dat1[0];
						string p3 = p1[2];


						return (fDate + " " + p2 + " " + p3);
					}

				}
				else
				{
					return _UpdateTime;
				}
			}
			set
			{
				_UpdateTime = value;
			}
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
		public Nullable<double> Mrpflag
		{
			get { return _Mrpflag; }
			set { _Mrpflag = value; }
		}
		public Nullable<double> Mrpflg
		{
			get { return _Mrpflg; }
			set { _Mrpflg = value; }
		}
		public Nullable<double> IsSerialKeyCompulsary
		{
			get { return _IsSerialKeyCompulsary; }
			set { _IsSerialKeyCompulsary = value; }
		}
		public Nullable<double> IsSerialKeyQtyCompulsary
		{
			get { return _IsSerialKeyQtyCompulsary; }
			set { _IsSerialKeyQtyCompulsary = value; }
		}
		public Nullable<double> IsBatchItem
		{
			get { return _IsBatchItem; }
			set { _IsBatchItem = value; }
		}
		public string Image_Name
		{
			get { return _Image_Name; }
			set { _Image_Name = value; }
		}
		public string Image_Path
		{
			get { return _Image_Path; }
			set { _Image_Path = value; }
		}
		public Nullable<double> InStock
		{
			get { return _InStock; }
			set { _InStock = value; }
		}
		public Nullable<double> IsActive
		{
			get { return _IsActive; }
			set { _IsActive = value; }
		}
		public string Item_Type
		{
			get { return _Item_Type; }
			set { _Item_Type = value; }
		}
		public string RateCalUnit
		{
			get { return _RateCalUnit; }
			set { _RateCalUnit = value; }
		}
		public Nullable<double> ExpireInMonth
		{
			get { return _ExpireInMonth; }
			set { _ExpireInMonth = value; }
		}
		public Nullable<double> Barcode_ID
		{
			get { return _Barcode_ID; }
			set { _Barcode_ID = value; }
		}
		/// <summary>
		/// Holds a Nullable&lt;Int32&gt;, the same type that GlobleClass.Check returns, so its 1, 0
		/// or null result can be assigned here without a cast.
		/// </summary>
		public Nullable<Int32> isCompound
		{
			get { return _isCompound; }
			set { _isCompound = value; }
		}
		public Nullable<double> Item_SubGroup_Id
		{
			get { return _Item_SubGroup_Id; }
			set { _Item_SubGroup_Id = value; }
		}
		public string Item_Alias
		{
			get { return _Item_Alias; }
			set { _Item_Alias = value; }
		}
		public Nullable<double> stockinpcs
		{
			get { return _stockinpcs; }
			set { _stockinpcs = value; }
		}
		public Nullable<double> convertinqty
		{
			get { return _convertinqty; }
			set { _convertinqty = value; }
		}
		public Nullable<double> convertoutqty
		{
			get { return _convertoutqty; }
			set { _convertoutqty = value; }
		}
		public Nullable<double> MRP_Rate
		{
			get { return _MRP_Rate; }
			set { _MRP_Rate = value; }
		}
		public string Local_Name
		{
			get { return _Local_Name; }
			set { _Local_Name = value; }
		}
		public Nullable<double> commission
		{
			get { return _commission; }
			set { _commission = value; }
		}
		public Nullable<double> IsClothInventory
		{
			get { return _IsClothInventory; }
			set { _IsClothInventory = value; }
		}
		public string RackNo
		{
			get { return _RackNo; }
			set { _RackNo = value; }
		}
		public Nullable<double> IsCubic
		{
			get { return _IsCubic; }
			set { _IsCubic = value; }
		}
		/// <summary>
		/// Tax and margin percentages are stored as given; nothing limits their range or derives
		/// one from another.
		/// </summary>
		public Nullable<double> IGSTTAXPerc
		{
			get { return _IGSTTAXPerc; }
			set { _IGSTTAXPerc = value; }
		}
		public Nullable<double> UGSTTAXPerc
		{
			get { return _UGSTTAXPerc; }
			set { _UGSTTAXPerc = value; }
		}
		public Nullable<double> CessTAXPerc
		{
			get { return _CessTAXPerc; }
			set { _CessTAXPerc = value; }
		}
		public Nullable<double> MarginPerc
		{
			get { return _MarginPerc; }
			set { _MarginPerc = value; }
		}
		public Nullable<double> DefaultPackingQty
		{
			get { return _DefaultPackingQty; }
			set { _DefaultPackingQty = value; }
		}

        /// <summary>
        /// GST_Item_Name and GST_itemUnitName are independent of Item_Name and Item_Unit; setting
        /// one never updates the other.
        /// </summary>
        public string GST_Item_Name
        {
            get { return _GST_Item_Name; }
            set { _GST_Item_Name = value; }
        }

        public string GST_itemUnitName
        {
            get { return _GST_itemUnitName; }
            set { _GST_itemUnitName = value; }
        } 

        #endregion
    }
}
