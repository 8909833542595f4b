/*
 * Holds one opening-balance row as nullable numbers and a date string, with a table name that
 * defaults to "AccountOpenBalance" and can be replaced per instance. Every property except
 * SystemDateTime returns its backing field as stored. SystemDateTime stores raw text and, on each
 * read, reorders a day/month/year date into year-month-day.
 */
using System;

namespace DBL
{
        public class AccountOpenBalanceProperty
        {
            string _Table_name = "AccountOpenBalance";
            public string Table_name
            {
                get { return _Table_name; }
                set { _Table_name = value; }
            }

            private Nullable<int> _RowId;

            public Nullable<int> RowId
            {
                get { return _RowId; }
                set { _RowId = value; }
            }

            private Nullable<double> _Account_Id;

            public Nullable<double> Account_Id
            {
                get { return _Account_Id; }
                set { _Account_Id = value; }
            }

            /// <summary>
            /// Debit and credit opening amounts are held separately and are never netted or checked
            /// against each other here; either may be null.
            /// </summary>
            private Nullable<double> _Dr_Open_Balance;

            public Nullable<double> Dr_Open_Balance
            {
                get { return _Dr_Open_Balance; }
                set { _Dr_Open_Balance = value; }
            }

            private Nullable<double> _Cr_Open_Balance;

            public Nullable<double> Cr_Open_Balance
            {
                get { return _Cr_Open_Balance; }
                set { _Cr_Open_Balance = value; }
            }

            private Nullable<int> _User_Id;

            public Nullable<int> User_Id
            {
                get { return _User_Id; }
                set { _User_Id = value; }
            }

            private Nullable<int> _Year_Id;

            public Nullable<int> Year_Id
            {
                get { return _Year_Id; }
                set { _Year_Id = value; }
            }

            private Nullable<int> _Comp_Id;

            public Nullable<int> Comp_Id
            {
                get { return _Comp_Id; }
                set { _Comp_Id = value; }
            }

                 private string _SystemDateTime;

            public string SystemDateTime
            {
                // Null or empty comes back unchanged. A value shorter than 11 characters is taken
                // as a bare date, so "05/03/2021" reads as "2021-03-05". Parts are copied as
                // written, so "5/3/2021" gives "2021-3-5".
                get {
                    if (string.IsNullOrEmpty(_SystemDateTime))
                    {
                        return _SystemDateTime;
                    }
                    if (_SystemDateTime.Length < 11)
                    {
                        String[] date = _SystemDateTime.Split('/');
                        String dateMod = date[2] + "-" + date[1] + "-" + date[0];
                        return dateMod;
                    }
                    // A longer value is split on single spaces and is read as date, time and a
                    // third part: "05/03/2021 10:15:00 AM" reads as "2021-03-05 10:15:00 AM", and
                    // any parts after the third are dropped.
                    string[] dateTime = _SystemDateTime.Split(' ');
                    String[] dates = dateTime[0].Split('/');
                    String dateModOr = dates[2] + "-" + dates[1] + "-" + dates[0];
                    return dateModOr + " " + dateTime[1] + " " + dateTime[2];
                }
                // Only the raw text is stored, so the field keeps whatever format the caller gave
                // and the reorder is redone on every read.
                set { _SystemDateTime = value; }
            }

            private Nullable<int> _isverify;

            public Nullable<int> isverify
            {
                get { return _isverify; }
                set { _isverify = value; }
            }
            



        }
    
}
