/*
 * Holds one row of opening-quantity data as nullable fields behind plain get/set properties, with
 * Table_name starting as "GoDownwiseItemOpen". Every numeric value is a Nullable<double> except
 * isverify, which is a Nullable<Int32>, so an unset value reads back as null rather than zero.
 * Only the InsertTime and UpdateTime getters do any work: they reformat the stored day/month/year
 * text on each read, so the string read back can differ in layout from the one assigned.
 */
using System;
namespace DBL
{
    public class GoDownwiseItemOpenProperty
    {

        #region Property Varible
        /// <summary>
        /// Set when the instance is created and replaceable per instance through the setter; no
        /// other member of the class reads it.
        /// </summary>
        private string _Table_name = "GoDownwiseItemOpen";
        public string Table_name
        {
            get { return _Table_name; }
            set { _Table_name = value; }
        }

		/// <summary>
		/// None of these fields has an initial value, so each stays null until its setter runs.
		/// </summary>
		private Nullable<double> _RowId;
		private Nullable<double> _Item_ID;
		private Nullable<double> _Godown_ID;
		private Nullable<double> _Open_Qty;
		private string _InsertTime;
		private string _UpdateTime;
		private string _InsertComputerName;
		private string _UpdateComputerName;
		private Nullable<double> _User_Id;
		private Nullable<double> _Year_Id;
		private Nullable<double> _Comp_Id;
		private Nullable<double> _Rate;
		/// <summary>
		/// This is the only integer nullable in the class, so a caller assigning a double to it
		/// needs an explicit cast.
		/// </summary>
		private Nullable<Int32> _isverify;
		private Nullable<double> _MeterLT_OpenQty; 
        #endregion

        #region Property Structure
        public Nullable<double> RowId
		{
			get { return _RowId; }
			set { _RowId = value; }
		}
		public Nullable<double> Item_ID
		{
			get { return _Item_ID; }
			set { _Item_ID = value; }
		}
		public Nullable<double> Godown_ID
		{
			get { return _Godown_ID; }
			set { _Godown_ID = value; }
		}
		public Nullable<double> Open_Qty
		{
			get { return _Open_Qty; }
			set { _Open_Qty = value; }
		}
		public string InsertTime
		{
			get
			{
				// Null or empty text skips the reformatting and is returned as stored.
				if (!String.IsNullOrEmpty(_InsertTime))
				{

					// Text under 11 characters is treated as a date alone. Its three
					// slash-separated parts are reversed and joined with dashes, so a dd/MM/yyyy
					// value reads back as yyyy-MM-dd. Fewer than two slashes makes dat[2] throw
					// IndexOutOfRangeException.
					if (_InsertTime.Length < 11)
					{
						string[] dat = _InsertTime.Split('/');
						string fDate = dat[2] + "-" + dat[1] + "-" + dat[0];

						return fDate;
					}
					else
					{
						// Longer text needs at least three space-separated tokens. The first token
						// is reordered as above, the next two are copied as they are, and any
						// further tokens are dropped.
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
			// Stores the raw text; conversion happens only on read, so repeated reads never change
			// the field.
			set
			{
				_InsertTime = value;
			}
		}
		public string UpdateTime
		{
			get
			{
				// Same rules as InsertTime: same length test, same split on '/' and ' ', and the
				// same exceptions on text that lacks the expected parts.
				if (!String.IsNullOrEmpty(_UpdateTime))
				{

					if (_UpdateTime.Length < 11)
					{
						string[] dat = _UpdateTime.Split('/');
						string fDate = dat[2] + "-" + dat[1] + "-" + dat[0];

						return fDate;

					}
					else
					{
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
		public Nullable<double> Rate
		{
			get { return _Rate; }
			set { _Rate = value; }
		}
		public Nullable<Int32> isverify
		{
			get { return _isverify; }
			set { _isverify = value; }
		}
		public Nullable<double> MeterLT_OpenQty
		{
			get { return _MeterLT_OpenQty; }
			set { _MeterLT_OpenQty = value; }
		} 
        #endregion
    }
}
