/*
 * Holds one row of the SalesBillMaster table as a mutable object: amounts, settlement data, ids
 * and several date strings, each behind a get/set property. All numeric columns, including the
 * flag, are double?, so an unset value stays null. Bill_Date, SystemDateTime, PaymentCompleteDate,
 * InsertTime and UpdateTime share one read-time conversion. It turns a stored slash-separated
 * day/month/year string into dash-separated year-month-day and keeps up to two following
 * space-separated tokens. No property validates, computes or links values to each other.
 */
using System;


using System.Data.SqlClient;

namespace DBL
{
	public class SalesBillMasterProperty
	{
		/// <summary>
		/// Table_name returns this default until it is reassigned.
		/// </summary>
		private string _Table_name = "SalesBillMaster";
		
		/// <summary>
		/// Ids, amounts and the settlement flag are all double?, so callers get null, not zero, for
		/// unset columns.
		/// </summary>
		private double? _RowId; 
		private double? _Account_Id; 
		private double? _Sales_RowId; 
		private double? _Bill_No; 
		private string _Bill_Date; 
		private double? _Net_Amount; 
		/// <summary>
		/// Paid_Amount is stored independently of Net_Amount, and the class computes no balance
		/// between them.
		/// </summary>
		private double? _Paid_Amount; 
		/// <summary>
		/// As a double?, the flag accepts any numeric value or null, and no range is enforced here.
		/// </summary>
		private double? _Settlement_Flg; 
		private double? _Settle_Amt; 
		private double? _Settle_RowId; 
		private double? _User_Id; 
		private double? _Year_Id; 
		private double? _Comp_Id; 
		private string _SystemDateTime; 
		private string _Remarks; 
		private string _PaymentCompleteDate; 
		private double? _SettleTrans_ID; 
		private string _InsertTime; 
		private string _UpdateTime; 
		private string _InsertComputerName; 
		private string _UpdateComputerName; 
		private double? _dueday; 
		private double? _transfer_rowid; 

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
		public double? Sales_RowId
		{
			get
			{
				return _Sales_RowId;
			}
			set
			{
				_Sales_RowId = value;
			}
		}
		public double? Bill_No
		{
			get
			{
				return _Bill_No;
			}
			set
			{
				_Bill_No = value;
			}
		}
		public string Bill_Date
		{
			get
            {
                // Null or empty dates bypass conversion and are returned as stored.
                if (!string.IsNullOrEmpty(_Bill_Date))
                {
                    // The branch is chosen by length alone, not by whether a space is present. Ten
                    // characters or fewer is treated as a bare date, so "1/2/3" reads back as
                    // "3-2-1". Missing slash parts throw IndexOutOfRangeException.
                    if (_Bill_Date.Length < 11)
                    {
                        return _Bill_Date.Split('/')[2] + "-" + _Bill_Date.Split('/')[1] + "-" + _Bill_Date.Split('/')[0];

                    }
                    else
                    {
                        // Longer values are split on single spaces. The first token is reordered
                        // and tokens two and three are appended, so "1/2/3 10:00:00 AM" reads back
                        // as "3-2-1 10:00:00 AM". Extra tokens are dropped, and too few throw.
                        string[] frst = _Bill_Date.Split(' ')[0].Split('/');
                        string temp = frst[2] + "-" + frst[1] + "-" + frst[0];
                        return temp + " " + _Bill_Date.Split(' ')[1] + " " + _Bill_Date.Split(' ')[2];

                    }
                }
                else
                {
                    return _Bill_Date;
                }
            }
			set
			{
				// The setter stores the text unchanged, and conversion happens on each read.
				_Bill_Date = value;
			}
		}
		public double? Net_Amount
		{
			get
			{
				return _Net_Amount;
			}
			set
			{
				_Net_Amount = value;
			}
		}
		public double? Paid_Amount
		{
			get
			{
				return _Paid_Amount;
			}
			set
			{
				_Paid_Amount = value;
			}
		}
		public double? Settlement_Flg
		{
			get
			{
				return _Settlement_Flg;
			}
			set
			{
				_Settlement_Flg = value;
			}
		}
		public double? Settle_Amt
		{
			get
			{
				return _Settle_Amt;
			}
			set
			{
				_Settle_Amt = value;
			}
		}
		public double? Settle_RowId
		{
			get
			{
				return _Settle_RowId;
			}
			set
			{
				_Settle_RowId = value;
			}
		}
		public double? User_Id
		{
			get
			{
				return _User_Id;
			}
			set
			{
				_User_Id = value;
			}
		}
		public double? Year_Id
		{
			get
			{
				return _Year_Id;
			}
			set
			{
				_Year_Id = value;
			}
		}
		public double? Comp_Id
		{
			get
			{
				return _Comp_Id;
			}
			set
			{
				_Comp_Id = value;
			}
		}
		public string SystemDateTime
		{
			get
            {
                // Uses the same conversion as Bill_Date. The parts are only reordered and never
                // checked as numbers, so "a/b/c" reads back as "c-b-a".
                if (!string.IsNullOrEmpty(_SystemDateTime))
                {
                    if (_SystemDateTime.Length < 11)
                    {
                        return _SystemDateTime.Split('/')[2] + "-" + _SystemDateTime.Split('/')[1] + "-" + _SystemDateTime.Split('/')[0];

                    }
                    else
                    {
                        // Only the date token is reordered. The two tokens that follow are copied
                        // verbatim in their original order.
                        string[] frst = _SystemDateTime.Split(' ')[0].Split('/');
                        string temp = frst[2] + "-" + frst[1] + "-" + frst[0];
                        return temp + " " + _SystemDateTime.Split(' ')[1] + " " + _SystemDateTime.Split(' ')[2];

                    }
                }
                else
                {
                    return _SystemDateTime;
                }
            }
			set
			{
				_SystemDateTime = value;
			}
		}
		public string Remarks
		{
			get
			{
				return _Remarks;
			}
			set
			{
				_Remarks = value;
			}
		}
		public string PaymentCompleteDate
		{
			get
            {
                // A payment-complete date left null or empty is returned as is, with no exception.
                if (!string.IsNullOrEmpty(_PaymentCompleteDate))
                {
                    // A short value is split on '/' and returned with parts three, two and one
                    // joined by '-'.
                    if (_PaymentCompleteDate.Length < 11)
                    {
                        return _PaymentCompleteDate.Split('/')[2] + "-" + _PaymentCompleteDate.Split('/')[1] + "-" + _PaymentCompleteDate.Split('/')[0];

                    }
                    else
                    {
                        // A long value must contain at least two spaces, or indexing the split
                        // result throws.
                        string[] frst = _PaymentCompleteDate.Split(' ')[0].Split('/');
                        string temp = frst[2] + "-" + frst[1] + "-" + frst[0];
                        return temp + " " + _PaymentCompleteDate.Split(' ')[1] + " " + _PaymentCompleteDate.Split(' ')[2];

                    }
                }
                else
                {
                    return _PaymentCompleteDate;
                }
            }
			set
			{
				_PaymentCompleteDate = value;
			}
		}
		public double? SettleTrans_ID
		{
			get
			{
				return _SettleTrans_ID;
			}
			set
			{
				_SettleTrans_ID = value;
			}
		}
		public string InsertTime
		{
            get
            {
                // Uses the same read-time reordering as the other date properties, with the stored
                // text unchanged.
                if (!string.IsNullOrEmpty(_InsertTime))
                {
                    if (_InsertTime.Length < 11)
                    {
                        return _InsertTime.Split('/')[2] + "-" + _InsertTime.Split('/')[1] + "-" + _InsertTime.Split('/')[0];

                    }
                    else
                    {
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
                _InsertTime = value;
            }
		}
		public string UpdateTime
		{
			get
            {
                // Follows the same rules as InsertTime: null or empty passes through, and other
                // values are reordered or throw if too few parts are present.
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
		public double? dueday
		{
			get
			{
				return _dueday;
			}
			set
			{
				_dueday = value;
			}
		}
		public double? transfer_rowid
		{
			get
			{
				return _transfer_rowid;
			}
			set
			{
				_transfer_rowid = value;
			}
		}
	} 
}
