/*
 * Holds one row of tax percentages tied to a FromRate–ToRate range, along with owner, year,
 * company and audit fields, as plain nullable properties. Callers fill it through setters and read
 * it back through getters; nothing is validated or computed except the two timestamp getters.
 * Those getters turn stored slash-separated day-first text into dash-separated year-first text on
 * every read. Table_name starts as the literal table name and can be replaced by any caller.
 */
namespace DBL
{
    public class GstTaxItemRateWiseMasterProperty
    {
        /// <summary>
        /// Numeric fields are nullable doubles, so null is kept distinct from zero and passed
        /// through unchanged.
        /// </summary>
        private double? _RowId;

        private double? _FromRate;

        private double? _ToRate;

        private double? _SGSTTAXPerc;

        private double? _CGSTTAXPerc;

        private double? _UGSTTAXPerc;

        private double? _CessTaxPerc;

        private double? _User_Id;

        private double? _Year_Id;

        private double? _Comp_Id;

        private string _InsertTime;

        private string _UpdateTime;

        private string _InsertComputerName;

        private string _UpdateComputerName;

        /// <summary>
        /// Default target table name; the setter below can overwrite it for a single instance.
        /// </summary>
        private string _Table_name = "GstTaxItemRateWiseMaster";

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

        public double? FromRate
        {
            get
            {
                return _FromRate;
            }
            set
            {
                _FromRate = value;
            }
        }

        public double? ToRate
        {
            get
            {
                return _ToRate;
            }
            set
            {
                _ToRate = value;
            }
        }

        public double? SGSTTAXPerc
        {
            get
            {
                return _SGSTTAXPerc;
            }
            set
            {
                _SGSTTAXPerc = value;
            }
        }

        public double? CGSTTAXPerc
        {
            get
            {
                return _CGSTTAXPerc;
            }
            set
            {
                _CGSTTAXPerc = value;
            }
        }

        public double? UGSTTAXPerc
        {
            get
            {
                return _UGSTTAXPerc;
            }
            set
            {
                _UGSTTAXPerc = value;
            }
        }

        public double? CessTaxPerc
        {
            get
            {
                return _CessTaxPerc;
            }
            set
            {
                _CessTaxPerc = value;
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

        /// <summary>
        /// Null or empty text is returned at once, so Split is never called on null.
        /// </summary>
        public string InsertTime
        {
            get
            {
                if (string.IsNullOrEmpty(_InsertTime))
                    return _InsertTime;

                // Values up to 10 characters are treated as a bare date such as DD/MM/YYYY, which
                // is exactly 10 long. Its three slash parts are reversed, giving YYYY-MM-DD. Fewer
                // than three parts throws IndexOutOfRangeException.
                if (_InsertTime.Length < 11)
                {
                    string[] arrDateTime = _InsertTime.Split('/');
                    return arrDateTime[2] + "-" + arrDateTime[1] + "-" + arrDateTime[0];
                }
                else
                {
                    // Longer values must have at least three space-separated tokens, such as a
                    // date, a time and a marker like AM. Only the date token is reordered; the
                    // second and third are appended as they are, and any further tokens are
                    // dropped.
                    string[] arrDateTime = _InsertTime.Split(' ');
                    string[] arrDate = arrDateTime[0].Split('/');
                    string date = arrDate[2] + "-" + arrDate[1] + "-" + arrDate[0];
                    return date + " " + arrDateTime[1] + " " + arrDateTime[2];
                }
            }
            set
            {
                // Stores the raw text; reformatting happens only when the value is read.
                _InsertTime = value;
            }
        }

        public string UpdateTime
        {
            // Same conversion as InsertTime: empty stays as is, short values are treated as a bare
            // date, and longer values as date, time and marker.
            get
            {
                if (string.IsNullOrEmpty(_UpdateTime))
                    return _UpdateTime;

                if (_UpdateTime.Length < 11)
                {
                    string[] arrDateTime = _UpdateTime.Split('/');
                    return arrDateTime[2] + "-" + arrDateTime[1] + "-" + arrDateTime[0];
                }
                else
                {
                    string[] arrDateTime = _UpdateTime.Split(' ');
                    string[] arrDate = arrDateTime[0].Split('/');
                    string date = arrDate[2] + "-" + arrDate[1] + "-" + arrDate[0];
                    return date + " " + arrDateTime[1] + " " + arrDateTime[2];
                }
            }
            set
            {
                // Stores the raw slash-form text, which the getter above reformats on each read.
                _UpdateTime = value;
            }
        }

        /// <summary>
        /// Plain pass-through fields with no formatting, unlike the two timestamp properties.
        /// </summary>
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
