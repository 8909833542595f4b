/*
 * Holds one row of the CodeMaster table as a mutable object, with one get/set property per column
 * over a private field. Integer ids are nullable, so an unset column stays null. InsertTime and
 * UpdateTime take a stored slash-separated day/month/year string and return it on read as
 * dash-separated year-month-day. Null or empty values are returned as they are, and the remaining
 * properties pass values through untouched.
 */
using System;


using System.Data.SqlClient;

namespace DBL
{
	public class CodeMasterProperty
	{
		/// <summary>
		/// Table_name reads this value until it is reassigned.
		/// </summary>
		private string _Table_name = "CodeMaster";
		
		/// <summary>
		/// Ids here are int?, unlike the double? ids of the bill row classes.
		/// </summary>
		private int? _CodeId; 
		private string _Head_Code; 
		private string _Code_Desc; 
		private int? _User_Id; 
		private int? _Year_Id; 
		private int? _Comp_Id; 
		private string _InsertTime; 
		private string _UpdateTime; 
		private string _InsertComputerName; 
		private string _UpdateComputerName; 

        public string Table_name
        {
            get { return _Table_name; }
            set { _Table_name = value; }
        }
		

		public int? CodeId
		{
			get
			{
				return _CodeId;
			}
			set
			{
				_CodeId = value;
			}
		}
		public string Head_Code
		{
			get
			{
				return _Head_Code;
			}
			set
			{
				_Head_Code = value;
			}
		}
		public string Code_Desc
		{
			get
			{
				return _Code_Desc;
			}
			set
			{
				_Code_Desc = value;
			}
		}
		public int? User_Id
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
		public int? Year_Id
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
		public int? Comp_Id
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
		public string InsertTime
		{
            get
            {
                // A null or empty value returns as stored, with no splitting.
                if (!string.IsNullOrEmpty(_InsertTime))
                {
                    // A value of 10 characters or fewer is split on '/' only, so "1/2/3" reads
                    // back as "3-2-1". Fewer than three parts throws IndexOutOfRangeException.
                    if (_InsertTime.Length < 11)
                    {
                        return _InsertTime.Split('/')[2] + "-" + _InsertTime.Split('/')[1] + "-" + _InsertTime.Split('/')[0];

                    }
                    else
                    {
                        // Longer values are split on spaces. The date token is reordered and the
                        // next two tokens are appended, so "1/2/3 10:00 AM" reads back as "3-2-1
                        // 10:00 AM". Fewer than three tokens throws.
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
                // The setter keeps the raw text, and the reordering is applied fresh on each read.
                _InsertTime = value;
            }
		}
		public string UpdateTime
		{
			get
            {
                // Follows the same rules as InsertTime, applied to the stored update time.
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
	} 
}
