/*
 * Holds one purchase bill record as a plain property bag: nullable doubles for ids, amounts and
 * flags, strings for bill number, remarks, module flag and machine names, and a settable table
 * name that starts as PurchaseBillMaster. Setters only store values, and nothing is validated or
 * computed on write. Five date properties (Bill_Date, SystemDateTime, PaymentCompleteDate,
 * InsertTime and UpdateTime) keep the raw string. On each read they reorder it from day/month/year
 * to year-month-day, so the stored text never changes and every reader gets the reordered form.
 */
using System.Data.SqlClient;
using System;
using System.Net.Mail;
using System.Security;

namespace DBL
{
    public class PurchaseBillMasterProperty
    {
        /// <summary>
        /// Numeric fields are nullable doubles, so an id or amount that was never assigned reads
        /// back as null rather than zero.
        /// </summary>
        private double? _RowId;
        private double? _Account_Id;
        private double? _Purchase_RowId;
        private string _Bill_No;
        private string _Bill_Date;
        private double? _Net_Amount;
        private double? _Paid_Amount;
        private double? _Settlement_Flg;

        private double? _Settle_Amt;
        private double? _Settle_RowId;
        private double? _User_Id;
        private double? _Year_Id;
        private double? _Comp_Id;
        private string _SystemDateTime;
        private string _Remarks;
        /// <summary>
        /// Starts as PurchaseBillMaster but has a public setter, so any caller can point the same
        /// object at another table name.
        /// </summary>
        private string _Table_name = "PurchaseBillMaster";


        public string Table_name
        {
            get { return _Table_name; }
            set { _Table_name = value; }
        }

        public double? RowId
        {
            get { return _RowId; }
            set { _RowId = value; }
        }
        public double? Account_Id
        {
            get { return _Account_Id; }
            set { _Account_Id = value; }
        }
        public double? Purchase_RowId
        {
            get { return _Purchase_RowId; }
            set { _Purchase_RowId = value; }
        }
        public string Bill_No
        {
            get { return _Bill_No; }
            set { _Bill_No = value; }
        }
        public string Bill_Date
        {
            set { _Bill_Date = value; }
            // Reformats the stored text on every read instead of once on write, so the setter
            // accepts any string and a badly shaped value only fails when it is read.
            get
            {
                // Null and empty strings come back unchanged, so an unset date stays null instead
                // of failing in Split.
                if (string.IsNullOrEmpty(_Bill_Date))
                    return _Bill_Date;
                // Length picks the branch: a date-only value such as 05/03/2024 has 10 characters,
                // while anything of 11 or more is treated as a date followed by a time.
                if (_Bill_Date.Length < 11)
                {
                    string[] split = _Bill_Date.Split('/');

                    // Swaps the three slash-separated parts with no padding or checking, so
                    // 05/03/2024 gives 2024-03-05 and 5/3/2024 gives 2024-3-5; fewer than three
                    // parts throw IndexOutOfRangeException.
                    string str = split[2] + "-" + split[1] + "-" + split[0];
                    return str;
                }
                else
                {
                    // Needs at least three space-separated parts; for example 05/03/2024 10:15:00
                    // AM splits into the date, 10:15:00 and AM, and becomes 2024-03-05 10:15:00
                    // AM.
                    var dateTime = _Bill_Date.Split(' ');
                    string[] split = dateTime[0].Split('/');
                    string str = split[2] + "-" + split[1] + "-" + split[0];
                    // Only the second and third space-separated parts are kept, so anything after
                    // them is dropped, and a value with fewer than two spaces throws
                    // IndexOutOfRangeException.
                    str = str + " " + dateTime[1] + " " + dateTime[2];

                    return str;
                }
            }
        }
        public double? Net_Amount
        {
            get { return _Net_Amount; }
            set { _Net_Amount = value; }
        }
        public double? Paid_Amount
        {
            get { return _Paid_Amount; }
            set { _Paid_Amount = value; }
        }
        public double? Settlement_Flg
        {
            get { return _Settlement_Flg; }
            set { _Settlement_Flg = value; }
        }

        public double? Settle_Amt
        {
            get { return _Settle_Amt; }
            set { _Settle_Amt = value; }
        }
        public double? Settle_RowId
        {
            get { return _Settle_RowId; }
            set { _Settle_RowId = value; }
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
        public string SystemDateTime
        {
            set { _SystemDateTime = value; }
            // Same conversion as Bill_Date: 31/12/2023 reads as 2023-12-31, and the longer form
            // keeps its time and the part after it.
            get
            {
                if (string.IsNullOrEmpty(_SystemDateTime))
                    return _SystemDateTime;
                if (_SystemDateTime.Length < 11)
                {
                    string[] split = _SystemDateTime.Split('/');

                    string str = split[2] + "-" + split[1] + "-" + split[0];
                    return str;
                }
                else
                {
                    var dateTime = _SystemDateTime.Split(' ');
                    string[] split = dateTime[0].Split('/');
                    string str = split[2] + "-" + split[1] + "-" + split[0];
                    str = str + " " + dateTime[1] + " " + dateTime[2];

                    return str;
                }
            }
        }
        private string _PaymentCompleteDate;

        public string PaymentCompleteDate
        {
            set { _PaymentCompleteDate = value; }
            // Same reordering as Bill_Date; the input must use slashes, because a value like
            // 2023-12-31 has only one slash-separated part and throws at split[2].
            get
            {
                if (string.IsNullOrEmpty(_PaymentCompleteDate))
                    return _PaymentCompleteDate;
                if (_PaymentCompleteDate.Length < 11)
                {
                    string[] split = _PaymentCompleteDate.Split('/');

                    string str = split[2] + "-" + split[1] + "-" + split[0];
                    return str;
                }
                else
                {
                    var dateTime = _PaymentCompleteDate.Split(' ');
                    string[] split = dateTime[0].Split('/');
                    string str = split[2] + "-" + split[1] + "-" + split[0];
                    str = str + " " + dateTime[1] + " " + dateTime[2];

                    return str;
                }
            }
        }

        public string Remarks
        {
            get { return _Remarks; }
            set { _Remarks = value; }
        }
        private double? _SettleTrans_ID;
        public double? SettleTrans_ID
        {
            get { return _SettleTrans_ID; }
            set { _SettleTrans_ID = value; }
        }
        private string _Module_Flg;
        public string Module_Flg
        {
            get { return _Module_Flg; }
            set { _Module_Flg = value; }
        }
        private string _InsertTime;
        private string _UpdateTime;
        private string _InsertComputerName;
        private string _UpdateComputerName;
        public string InsertTime
        {
            set { _InsertTime = value; }
            // Follows the same rule, so a value of 11 or more characters must carry a date, a time
            // and one more space-separated part.
            get
            {
                if (string.IsNullOrEmpty(_InsertTime))
                    return _InsertTime;
                if (_InsertTime.Length < 11)
                {
                    string[] split = _InsertTime.Split('/');

                    string str = split[2] + "-" + split[1] + "-" + split[0];
                    return str;
                }
                else
                {
                    var dateTime = _InsertTime.Split(' ');
                    string[] split = dateTime[0].Split('/');
                    string str = split[2] + "-" + split[1] + "-" + split[0];
                    str = str + " " + dateTime[1] + " " + dateTime[2];

                    return str;
                }
            }
        }
        public string UpdateTime
        {
            set { _UpdateTime = value; }
            // The five date getters share no helper, so each holds its own copy of this conversion
            // and a format change has to reach every copy.
            get
            {
                if (string.IsNullOrEmpty(_UpdateTime))
                    return _UpdateTime;
                if (_UpdateTime.Length < 11)
                {
                    string[] split = _UpdateTime.Split('/');

                    string str = split[2] + "-" + split[1] + "-" + split[0];
                    return str;
                }
                else
                {
                    var dateTime = _UpdateTime.Split(' ');
                    string[] split = dateTime[0].Split('/');
                    string str = split[2] + "-" + split[1] + "-" + split[0];
                    str = str + " " + dateTime[1] + " " + dateTime[2];

                    return str;
                }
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
        private double? _dueday;

        public double? dueday
        {
            get { return _dueday; }
            set { _dueday = value; }
        }
        private double? _transfer_rowid;

        public double? transfer_rowid
        {
            get { return _transfer_rowid; }
            set { _transfer_rowid = value; }
        }
    }
}
