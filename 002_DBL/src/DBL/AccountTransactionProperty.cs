/*
 * Holds one account transaction record as a set of independently settable properties, most of them
 * nullable doubles or strings, with no validation in any setter. Five string date properties store
 * whatever text is assigned and reformat it only when read, turning a day/month/year value into
 * year-month-day order. The reformatting runs again on every get and never rewrites the stored
 * field. Reading a date and assigning the result back therefore stores the reformatted text, which
 * a later read would split again. No property depends on another, so they can be set in any order.
 */
using System;

namespace DBL
{
    public class AccountTransactionProperty
    {
        /// <summary>
        /// Starts as the literal "AccountTransaction" on every new instance; the setter lets a
        /// caller replace it per object, and nothing here checks the new value.
        /// </summary>
        private string _Table_name = "AccountTransaction";
        public string Table_name
        {
            get { return _Table_name; }
            set
            {
                _Table_name = value;
            }
        }
        /// <summary>
        /// Nullable so an unset identifier stays null instead of defaulting to 0; the same holds
        /// for every Nullable&lt;double&gt; field below.
        /// </summary>
        private Nullable<double> _RowId;
        public Nullable<double> RowId
        {
            get { return _RowId; }
            set
            {
                _RowId = value;
            }
        }

        /// <summary>
        /// Stored exactly as assigned; only the getter below interprets the text.
        /// </summary>
        private string _Transaction_Date;
        public string Transaction_Date
        {
            get
            {
                // Null and empty skip the conversion and come back unchanged, so an empty string
                // is never split.
                if ((!String.IsNullOrEmpty(_Transaction_Date)))
                {
                    // Length picks the shape: up to 10 characters is read as a date alone, such as
                    // "05/03/2021" (10 characters) or "5/3/2021"; 11 or more is read as a date
                    // followed by space-separated time parts.
                    if (_Transaction_Date.Length < 11)
                    {
                        string[] Splited = _Transaction_Date.Split('/');
                        // Reverses the three '/' pieces, so "05/03/2021" becomes "2021-03-05";
                        // pieces keep their own widths, so "5/3/2021" gives "2021-3-5". The text
                        // needs at least three '/'-separated pieces or the indexing throws
                        // IndexOutOfRangeException.
                        return (Splited[2] + "-" + Splited[1] + "-" + Splited[0]);
                    }
                    else
                    {
                        // Needs at least three space-separated tokens: the date, then two more
                        // that are copied through unchanged.
                        string[] Splited = _Transaction_Date.Split(' ');
                        string[] Date = Splited[0].Split('/');
                        // For example "05/03/2021 10:30:00 AM" becomes "2021-03-05 10:30:00 AM";
                        // tokens after the third are dropped, and a double space yields an empty
                        // token that shifts the rest.
                        return (Date[2] + "-" + Date[1] + "-" + Date[0]) + " " + Splited[1] + " " + Splited[2];

                    }
                }
                else
                    return _Transaction_Date;
            }
            set
            {
                _Transaction_Date = value;
            }
        }
        private Nullable<double> _Transaction_Id;
        public Nullable<double> Transaction_Id
        {
            get { return _Transaction_Id; }
            set
            {
                _Transaction_Id = value;
            }
        }
        private Nullable<double> _SubTransaction_Id;
        public Nullable<double> SubTransaction_Id
        {
            get { return _SubTransaction_Id; }
            set
            {
                _SubTransaction_Id = value;
            }
        }
        private string _Transaction_Type;
        public string Transaction_Type
        {
            get { return _Transaction_Type; }
            set
            {
                _Transaction_Type = value;
            }
        }
        private Nullable<double> _Account_Id;
        public Nullable<double> Account_Id
        {
            get { return _Account_Id; }
            set
            {
                _Account_Id = value;
            }
        }
        private Nullable<double> _Trans_Account_ID;
        public Nullable<double> Trans_Account_ID
        {
            get { return _Trans_Account_ID; }
            set
            {
                _Trans_Account_ID = value;
            }
        }
        /// <summary>
        /// Kept apart from Cr_Amt; nothing here requires that only one of the two is set or that
        /// either is non-negative.
        /// </summary>
        private Nullable<double> _Dr_Amt;
        public Nullable<double> Dr_Amt
        {
            get { return _Dr_Amt; }
            set
            {
                _Dr_Amt = value;
            }
        }
        private Nullable<double> _Cr_Amt;
        public Nullable<double> Cr_Amt
        {
            get { return _Cr_Amt; }
            set
            {
                _Cr_Amt = value;
            }
        }
        private string _Cheque_No;
        public string Cheque_No
        {
            get { return _Cheque_No; }
            set
            {
                _Cheque_No = value;
            }
        }
        private string _Doc_No;
        public string Doc_No
        {
            get { return _Doc_No; }
            set
            {
                _Doc_No = value;
            }
        }
        private string _Remarks;
        public string Remarks
        {
            get { return _Remarks; }
            set
            {
                _Remarks = value;
            }
        }
        private Nullable<double> _User_Id;
        public Nullable<double> User_Id
        {
            get { return _User_Id; }
            set
            {
                _User_Id = value;
            }
        }
        private Nullable<double> _Year_Id;
        public Nullable<double> Year_Id
        {
            get { return _Year_Id; }
            set
            {
                _Year_Id = value;
            }
        }
        private Nullable<double> _Comp_Id;
        public Nullable<double> Comp_Id
        {
            get { return _Comp_Id; }
            set
            {
                _Comp_Id = value;
            }
        }
        /// <summary>
        /// Read through the same conversion as Transaction_Date, with the same 11-character split
        /// point and the same need for three '/' pieces or three space-separated tokens.
        /// </summary>
        private string _SystemDateTime;
        public string SystemDateTime
        {
            get
            {
                if ((!String.IsNullOrEmpty(_SystemDateTime)))
                {
                    if (_SystemDateTime.Length < 11)
                    {
                        string[] Splited = _SystemDateTime.Split('/');
                        return (Splited[2] + "-" + Splited[1] + "-" + Splited[0]);
                    }
                    else
                    {
                        string[] Splited = _SystemDateTime.Split(' ');
                        string[] Date = Splited[0].Split('/');
                        return (Date[2] + "-" + Date[1] + "-" + Date[0]) + " " + Splited[1] + " " + Splited[2];

                    }
                }
                else
                    return _SystemDateTime;
            }
            set
            {
                _SystemDateTime = value;
            }
        }
        private string _Bill_No;
        public string Bill_No
        {
            get { return _Bill_No; }
            set
            {
                _Bill_No = value;
            }
        }
        /// <summary>
        /// Same on-read conversion as Transaction_Date; setting it stores the raw text untouched.
        /// </summary>
        private string _Rec_Date;
        public string Rec_Date
        {
            get
            {
                if ((!String.IsNullOrEmpty(_Rec_Date)))
                {
                    if (_Rec_Date.Length < 11)
                    {
                        string[] Splited = _Rec_Date.Split('/');
                        return (Splited[2] + "-" + Splited[1] + "-" + Splited[0]);
                    }
                    else
                    {
                        string[] Splited = _Rec_Date.Split(' ');
                        string[] Date = Splited[0].Split('/');
                        return (Date[2] + "-" + Date[1] + "-" + Date[0]) + " " + Splited[1] + " " + Splited[2];

                    }
                }
                else
                    return _Rec_Date;
            }
            set
            {
                _Rec_Date = value;
            }
        }
        /// <summary>
        /// Same on-read conversion as Transaction_Date, so a stored "05/03/2021 10:30:00 AM" reads
        /// back as "2021-03-05 10:30:00 AM".
        /// </summary>
        private string _InsertTime;
        public string InsertTime
        {
            get
            {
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
        /// Same on-read conversion as InsertTime; the stored value is never rewritten by reading.
        /// </summary>
        private string _UpdateTime;
        public string UpdateTime
        {
            get
            {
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
        private string _InsertComputerName;
        public string InsertComputerName
        {
            get { return _InsertComputerName; }
            set
            {
                _InsertComputerName = value;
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
        /// <summary>
        /// Nullable int, unlike the double identifiers above; null means unset and any int value is
        /// accepted.
        /// </summary>
        private Nullable<int> _IsVarify;
        public Nullable<int> IsVarify
        {
            get { return _IsVarify; }
            set
            {
                _IsVarify = value;
            }
        }
        private string _bankdetail;
        public string bankdetail
        {
            get { return _bankdetail; }
            set
            {
                _bankdetail = value;
            }
        }
        private string _Remarks1;
        public string Remarks1
        {
            get { return _Remarks1; }
            set
            {
                _Remarks1 = value;
            }
        }
        /// <summary>
        /// Nullable double like RowId; nothing here ties it to another record's RowId.
        /// </summary>
        private Nullable<double> _transfer_rowid;
        public Nullable<double> transfer_rowid
        {
            get { return _transfer_rowid; }
            set
            {
                _transfer_rowid = value;
            }
        }
    }
}
