/*
 * Holds one record's values as plain properties: a table name, a nullable row id, a set of BS_
 * text fields, and the computer name and time of both the insert and the update. Every property
 * except the two time getters just stores and returns its value. Those two getters reverse the
 * order of the three slash-separated date parts on each read, while their setters keep the raw
 * text.
 */
namespace DBL
{
    public class RepTempTradingPnlBSProperty
    {
        string table_name;
        public string Table_name
        {
            get { return table_name; }
            set { table_name = value; }
        }
        
        
        /// <summary>
        /// RowID starts as null rather than zero, so an unset row id can be told apart from a real
        /// value of 0.
        /// </summary>
        double? rowID = null;
        public double? RowID
        {
            get { return rowID; }
            set { rowID = value; }
        }

        string bs_id;
        public string BS_id
        {
            get { return bs_id; }
            set { bs_id = value; }
        }

        string bs_startdate;
        public string BS_startdate
        {
            get { return bs_startdate; }
            set { bs_startdate = value; }
        }

        string bs_enddate;
        public string BS_enddate
        {
            get { return bs_enddate; }
            set { bs_enddate = value; }
        }

        string bs_lsdate;
        public string BS_lsdate
        {
            get { return bs_lsdate; }
            set { bs_lsdate = value; }
        }

        string bs_dc;
        public string BS_dc
        {
            get { return bs_dc; }
            set { bs_dc = value; }
        }

        string bs_edc;
        public string BS_edc
        {
            get { return bs_edc; }
            set { bs_edc = value; }
        }

        string bs_tc;
        public string BS_tc
        {
            get { return bs_tc; }
            set { bs_tc = value; }
        }

        string bs_etc;
        public string BS_etc
        {
            get { return bs_etc; }
            set { bs_etc = value; }
        }
        string bs_mno;
        public string BS_mno
        {
            get { return bs_mno; }
            set { bs_mno = value; }
        }

        string bs_pno;
        public string BS_pno
        {
            get { return bs_pno; }
            set { bs_pno = value; }
        }

        string bs_hno;
        public string BS_hno
        {
            get { return bs_hno; }
            set { bs_hno = value; }
        }

        string bs_exc;
        public string BS_exc
        {
            get { return bs_exc; }
            set { bs_exc = value; }
        }
        


        string insertcomuterName;
        public string InsertComputerName
        {
            get { return insertcomuterName; }
            set { insertcomuterName = value; }
        }

        /// <summary>
        /// Raw insert time exactly as set; the getter never writes back to it, so each read
        /// reformats the same stored text.
        /// </summary>
        string inserttime;
        public string InsertTime
        {
            get 
            {
                // Null or empty text is returned unchanged, so neither case reaches the splitting
                // below.
                if (string.IsNullOrEmpty(inserttime)) { return inserttime; }
                else
                {
                    // Values under 11 characters are taken as a date alone, e.g. "05/03/2024" (10
                    // characters) returns "2024/03/05"; anything longer is expected to carry a
                    // time after a space.
                    if (inserttime.Length < 11)
                    {

                        string[] dateAry = inserttime.Split('/');
                        // The third, second and first parts are joined with slashes; a value with
                        // fewer than two slashes makes dateAry[2] throw IndexOutOfRangeException,
                        // and any parts beyond the third are dropped.
                        string insertDate = dateAry[2] + "/" + dateAry[1] + "/" + dateAry[0];

                        return insertDate;
                    }
                    else
                    {
                        // Longer values hold a date and the time after its first space, such as
                        // "05/03/2024 10:15:00 AM" becoming "2024/03/05 10:15:00 AM" or
                        // "05/03/2024 14:15" becoming "2024/03/05 14:15".
                        string[] datetimeArray = inserttime.Split(' ');
                        string[] dateAry = datetimeArray[0].Split('/');
                        string insertDate = dateAry[2] + "/" + dateAry[1] + "/" + dateAry[0];

                        // Joining every token after the first also keeps the empty tokens that
                        // doubled spaces produce, so the spacing after the date comes through as
                        // it was stored.
                        string insertTime = insertDate + " " + string.Join(" ", datetimeArray, 1, datetimeArray.Length - 1);

                        return insertTime;
                    }
                }
            }
            // Stores the text as given; reordering happens only when the getter reads it.
            set { inserttime = value; }
        }

        string updatecomuterName;
        public string UpdateComputerName
        {
            get { return updatecomuterName; }
            set { updatecomuterName = value; }
        }

        string updatetime;
        public string UpdateTime
        {
            get 
            {
                // Mirrors InsertTime: a null or empty update time is returned as is.
                if (string.IsNullOrEmpty(updatetime)) { return updatetime; }
                else
                {
                    // Uses the same 11-character split as InsertTime, e.g. "1/2/2024" returns
                    // "2024/2/1".
                    if (updatetime.Length < 11)
                    {

                        string[] dateAry = updatetime.Split('/');
                        string updateDate = dateAry[2] + "/" + dateAry[1] + "/" + dateAry[0];

                        return updateDate;
                    }
                    else
                    {
                        // The time after the date's first space is kept as it is.
                        string[] datetimeArray = updatetime.Split(' ');
                        string[] dateAry = datetimeArray[0].Split('/');
                        string updateDate = dateAry[2] + "/" + dateAry[1] + "/" + dateAry[0];

                        string updateTime = updateDate + " " + string.Join(" ", datetimeArray, 1, datetimeArray.Length - 1);

                        return updateTime;
                    }
                }
            }
            set { updatetime = value; }
        }
        

    }
}
