/*
 * Holds one VAT type master record as independently settable properties with no validation in the
 * setters. InsertTime and UpdateTime store raw text and reformat day/month/year input into
 * year-month-day order each time they are read, using the same length-based split as the account
 * transaction class. The user id fields are nullable ints rather than doubles.
 */
using System;

namespace DBL
{
    public class VatTypeMasterProperty
    {
        /// <summary>
        /// Defaults to "VatTypeMaster" on every new instance and can be replaced per object.
        /// </summary>
        private string _Table_name = "VatTypeMaster";
        public string Table_name
        {
            get { return _Table_name; }
            set
            {
                _Table_name = value;
            }
        }
        private Nullable<double> _RowId;
        public Nullable<double> RowId
        {
            get { return _RowId; }
            set
            {
                _RowId = value;
            }
        }
        private string _VatType;
        public string VatType
        {
            get { return _VatType; }
            set
            {
                _VatType = value;
            }
        }
        /// <summary>
        /// Nullable double, so an unset order stays null; nothing here enforces uniqueness or a
        /// range.
        /// </summary>
        private Nullable<double> _VatOrder;
        public Nullable<double> VatOrder
        {
            get { return _VatOrder; }
            set
            {
                _VatOrder = value;
            }
        }
        private string _VatStatus;
        public string VatStatus
        {
            get { return _VatStatus; }
            set
            {
                _VatStatus = value;
            }
        }
        private string _SysFlag;
        public string SysFlag
        {
            get { return _SysFlag; }
            set
            {
                _SysFlag = value;
            }
        }
        private string _InsertTime;
        public string InsertTime
        {
            get
            {
                // Null or empty comes back unchanged; otherwise a value under 11 characters such
                // as "05/03/2021" becomes "2021-03-05", and a longer one must hold at least three
                // space-separated tokens.
                if ((!String.IsNullOrEmpty(_InsertTime)))
                {
                    if (_InsertTime.Length < 11)
                    {
                        string[] Splited = _InsertTime.Split('/');
                        return (Splited[2] + "-" + Splited[1] + "-" + Splited[0]);
                    }
                    else
                    {
                        string[] Splited = _InsertTime.Split(' ');
                        string[] Date = Splited[0].Split('/');
                        // For "05/03/2021 10:30:00 AM" this returns "2021-03-05 10:30:00 AM"; the
                        // stored field is never rewritten, so each read repeats the split.
                        return (Date[2] + "-" + Date[1] + "-" + Date[0]) + " " + Splited[1] + " " + Splited[2];

                    }
                }
                else
                    return _InsertTime;
            }
            set
            {
                _InsertTime = value;
            }
        }
        /// <summary>
        /// Nullable int here, whereas the account transaction class uses nullable double for its
        /// user id.
        /// </summary>
        private Nullable<int> _InsertUserId;
        public Nullable<int> InsertUserId
        {
            get { return _InsertUserId; }
            set
            {
                _InsertUserId = value;
            }
        }
        private string _InsertComputerName;
        public string InsertComputerName
        {
            get { return _InsertComputerName; }
            set
            {
                _InsertComputerName = value;
            }
        }
        private string _UpdateTime;
        public string UpdateTime
        {
            get
            {
                // Same conversion as InsertTime: a date-only value needs three '/' pieces and a
                // longer value needs the date plus two more tokens, otherwise indexing throws
                // IndexOutOfRangeException.
                if ((!String.IsNullOrEmpty(_UpdateTime)))
                {
                    if (_UpdateTime.Length < 11)
                    {
                        string[] Splited = _UpdateTime.Split('/');
                        return (Splited[2] + "-" + Splited[1] + "-" + Splited[0]);
                    }
                    else
                    {
                        string[] Splited = _UpdateTime.Split(' ');
                        string[] Date = Splited[0].Split('/');
                        return (Date[2] + "-" + Date[1] + "-" + Date[0]) + " " + Splited[1] + " " + Splited[2];

                    }
                }
                else
                    return _UpdateTime;
            }
            set
            {
                _UpdateTime = value;
            }
        }
        /// <summary>
        /// Nullable int like InsertUserId; null means the record carries no updating user.
        /// </summary>
        private Nullable<int> _UpdateUserId;
        public Nullable<int> UpdateUserId
        {
            get { return _UpdateUserId; }
            set
            {
                _UpdateUserId = value;
            }
        }
        private string _UpdateComputerName;
        public string UpdateComputerName
        {
            get { return _UpdateComputerName; }
            set
            {
                _UpdateComputerName = value;
            }
        }
    }
}
