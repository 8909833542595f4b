/*
 * Holds one row of the BillPaymentTypeMst table as a mutable object. Each column is a private
 * field behind a plain get/set property, and numeric columns are nullable so an unset value stays
 * null rather than zero. InsertTime and UpdateTime store whatever text is assigned, but on read
 * they reorder a slash-separated day/month/year value into dash-separated year-month-day. Every
 * other property returns its value unchanged.
 */
using System;


using System.Data.SqlClient;

namespace DBL
{
	public class BillPaymentTypeMstProperty
	{
		/// <summary>
		/// Table_name returns this default until it is reassigned.
		/// </summary>
		private string _Table_name = "BillPaymentTypeMst";
		
		/// <summary>
		/// Numeric columns use double?, so RowId and the id columns are floating point and read as
		/// null until set.
		/// </summary>
		private double? _RowId; 
		private string _BillPaymentType; 
		private double? _BillPaymentOrder; 
		private string _BillPaymentStatus; 
		private double? _Ledger_Group_Id; 
		private double? _Account_Id; 
		private string _SysFlag; 
		private string _InsertTime; 
		private int? _InsertUserId; 
		private string _InsertComputerName; 
		private string _UpdateTime; 
		private int? _UpdateUserId; 
		private string _UpdateComputerName; 

        public string Table_name
        {
            get { return _Table_name; }
            set { _Table_name = value; }
        }
		

		public double? RowId
		{
			get
			{
				return _RowId;
			}
			set
			{
				_RowId = value;
			}
		}
		public string BillPaymentType
		{
			get
			{
				return _BillPaymentType;
			}
			set
			{
				_BillPaymentType = value;
			}
		}
		public double? BillPaymentOrder
		{
			get
			{
				return _BillPaymentOrder;
			}
			set
			{
				_BillPaymentOrder = value;
			}
		}
		public string BillPaymentStatus
		{
			get
			{
				return _BillPaymentStatus;
			}
			set
			{
				_BillPaymentStatus = value;
			}
		}
		public double? Ledger_Group_Id
		{
			get
			{
				return _Ledger_Group_Id;
			}
			set
			{
				_Ledger_Group_Id = value;
			}
		}
		public double? Account_Id
		{
			get
			{
				return _Account_Id;
			}
			set
			{
				_Account_Id = value;
			}
		}
		public string SysFlag
		{
			get
			{
				return _SysFlag;
			}
			set
			{
				_SysFlag = value;
			}
		}
		public string InsertTime
		{
            get
            {
                // A null or empty value skips the reordering and is returned as stored.
                if (!string.IsNullOrEmpty(_InsertTime))
                {
                    // The branch depends only on length. Values of 10 characters or fewer are
                    // split on '/' alone, so "1/2/3" reads back as "3-2-1". Fewer than three
                    // slash-separated parts throws IndexOutOfRangeException.
                    if (_InsertTime.Length < 11)
                    {
                        return _InsertTime.Split('/')[2] + "-" + _InsertTime.Split('/')[1] + "-" + _InsertTime.Split('/')[0];

                    }
                    else
                    {
                        // Longer values are split on single spaces first. The first token is
                        // reordered as a date and the next two tokens are appended, so "1/2/3
                        // 10:00:00 AM" reads back as "3-2-1 10:00:00 AM". Tokens after the third
                        // are dropped, and fewer than three throws.
                        string[] frst = _InsertTime.Split(' ')[0].Split('/');
                        string temp = frst[2] + "-" + frst[1] + "-" + frst[0];
                        return temp + " " + _InsertTime.Split(' ')[1] + " " + _InsertTime.Split(' ')[2];

                    }
                }
                else
                {
                    return _InsertTime;
                }
            }
            set
            {
                // The raw text is stored, and conversion runs on every read, so assigning a value
                // read from this property converts it again.
                _InsertTime = value;
            }
		}
		public int? InsertUserId
		{
			get
			{
				return _InsertUserId;
			}
			set
			{
				_InsertUserId = value;
			}
		}
		public string InsertComputerName
		{
			get
			{
				return _InsertComputerName;
			}
			set
			{
				_InsertComputerName = value;
			}
		}
		public string UpdateTime
		{
			get
            {
                // Follows the same rules as InsertTime: null or empty passes through, short values
                // are reordered, and longer values keep two trailing space-separated tokens.
                if (!string.IsNullOrEmpty(_UpdateTime))
                {
                    if (_UpdateTime.Length < 11)
                    {
                        return _UpdateTime.Split('/')[2] + "-" + _UpdateTime.Split('/')[1] + "-" + _UpdateTime.Split('/')[0];

                    }
                    else
                    {
                        string[] frst = _UpdateTime.Split(' ')[0].Split('/');
                        string temp = frst[2] + "-" + frst[1] + "-" + frst[0];
                        return temp + " " + _UpdateTime.Split(' ')[1] + " " + _UpdateTime.Split(' ')[2];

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
		public int? UpdateUserId
		{
			get
			{
				return _UpdateUserId;
			}
			set
			{
				_UpdateUserId = value;
			}
		}
		public string UpdateComputerName
		{
			get
			{
				return _UpdateComputerName;
			}
			set
			{
				_UpdateComputerName = value;
			}
		}
	} 
}
