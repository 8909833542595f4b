/*
 * Holds one AccountMaster row as get/set properties: strings for text columns and nullable numbers
 * for numeric ones, so a number that was never set stays null instead of 0. Most properties store
 * and return the value unchanged. AccountOpenDate, InsertTime and UpdateTime are different: their
 * setters keep the raw text, and each read turns a slash-separated day/month/year into
 * year-month-day with hyphens, keeping any time part. The rewritten value has no slash, so it can
 * be read, set again and read again without changing.
 */
using System;
using System.Data.SqlTypes;
using System.Data.SqlClient;

namespace DBL
{
    #region Properti of AccountMaster
    /// <summary>
    /// There is no constructor and no logic apart from the three date getters. On a new instance
    /// every property is null except Table_name.
    /// </summary>
    public class AccountMasterProperty
    {
        public string Table_name
        {
            get { return _Table_name; }
            set { _Table_name = value; }
        }

        /// <summary>
        /// Defaults to "AccountMaster". The public setter lets a caller give the object another
        /// table name, and nothing here checks that value.
        /// </summary>
        private string _Table_name = "AccountMaster";
        /// <summary>
        /// A nullable double, like the other numeric ids here. A new instance holds null, which a
        /// caller can tell apart from an id of 0.
        /// </summary>
        private double? _RowId;
        public double? RowId
        {
            get { return _RowId; }
            set { _RowId = value; }
        }

        private string _Account_Id;
        public string Account_Id
        {
            get { return _Account_Id; }
            set { _Account_Id = value; }
        }

        private string _Account_Name;
        public string Account_Name
        {
            get { return _Account_Name; }
            set { _Account_Name = value; }
        }

        private double? _Ledger_Group_Id;
        public double? Ledger_Group_Id
        {
            get { return _Ledger_Group_Id; }
            set { _Ledger_Group_Id = value; }
        }

        private string _SysFlg;
        public string SysFlg
        {
            get { return _SysFlg; }
            set { _SysFlg = value; }
        }

        private double? _User_Id;
        public double? User_Id
        {
            get { return _User_Id; }
            set { _User_Id = value; }
        }

        private double? _Year_Id;
        public double? Year_Id
        {
            get { return _Year_Id; }
            set { _Year_Id = value; }
        }

        private double? _Comp_Id;
        public double? Comp_Id
        {
            get { return _Comp_Id; }
            set { _Comp_Id = value; }
        }

        private string _Address1;
        public string Address1
        {
            get { return _Address1; }
            set { _Address1 = value; }
        }

        private string _Address2;
        public string Address2
        {
            get { return _Address2; }
            set { _Address2 = value; }
        }

        private string _City1;
        public string City1
        {
            get { return _City1; }
            set { _City1 = value; }
        }

        private string _City2;
        public string City2
        {
            get { return _City2; }
            set { _City2 = value; }
        }

        private string _Phone1;
        public string Phone1
        {
            get { return _Phone1; }
            set { _Phone1 = value; }
        }

        private string _Phone2;
        public string Phone2
        {
            get { return _Phone2; }
            set { _Phone2 = value; }
        }

        private string _Mobile;
        public string Mobile
        {
            get { return _Mobile; }
            set { _Mobile = value; }
        }

        private string _CST;
        public string CST
        {
            get { return _CST; }
            set { _CST = value; }
        }

        private string _GST;
        public string GST
        {
            get { return _GST; }
            set { _GST = value; }
        }

        private string _Pan_No;
        public string Pan_No
        {
            get { return _Pan_No; }
            set { _Pan_No = value; }
        }

        private string _Remarks;
        public string Remarks
        {
            get { return _Remarks; }
            set { _Remarks = value; }
        }

        private string _ContactPerson;
        public string ContactPerson
        {
            get { return _ContactPerson; }
            set { _ContactPerson = value; }
        }

        private double? _LimitAmt;
        public double? LimitAmt
        {
            get { return _LimitAmt; }
            set { _LimitAmt = value; }
        }

        private double? _IsPurchaseRate;
        public double? IsPurchaseRate
        {
            get { return _IsPurchaseRate; }
            set { _IsPurchaseRate = value; }
        }

        /// <summary>
        /// Holds the text exactly as it was set. Only the getter below reformats it, so this field
        /// and the property can return different strings.
        /// </summary>
        private string _AccountOpenDate;
        public string AccountOpenDate
        {
            get
            {
                if (string.IsNullOrEmpty(_AccountOpenDate) || !_AccountOpenDate.Contains("/"))
                {
                    // Null or empty values, and values with no '/' (already yyyy-MM-dd), pass
                    // through unchanged.
                    return _AccountOpenDate;
                }
                else if (_AccountOpenDate.Length < 11)
                {
                    // A value shorter than 11 characters is treated as a bare date such as
                    // "05/03/2024" (10 characters). It needs at least three slash-separated parts;
                    // with fewer, reading x[2] throws IndexOutOfRangeException, and any fourth
                    // part is dropped.
                    string[] x = _AccountOpenDate.Split('/');
                    // The parts are reordered, not parsed, so there is no zero padding and no
                    // validity check. "5/3/2024" becomes "2024-3-5", and "31/02/2024" becomes
                    // "2024-02-31".
                    string DateFieldToString = x[2] + "-" + x[1] + "-" + x[0];
                    return DateFieldToString;
                }
                else
                {
                    // Longer input is the date and what follows its first space: "05/03/2024 10:30
                    // AM" becomes "2024-03-05 10:30 AM", "05/03/2024 14:30" "2024-03-05 14:30".
                    string[] y = _AccountOpenDate.Split(' ');
                    // Only the text before the first space is treated as the date, and it must
                    // still split into at least three parts.
                    string[] x = y[0].Split('/');
                    string DateFieldToString = x[2] + "-" + x[1] + "-" + x[0];
                    // string.Join from index 1 puts back every later piece with single spaces.
                    // Split keeps empty pieces, so runs of spaces come back as they were. A long
                    // value with no space gives y.Length 1, joins nothing and ends in a trailing
                    // space: "05/03/2024x" reads as "2024x-03-05 ".
                    return DateFieldToString + " " + string.Join(" ", y, 1, y.Length - 1);
                }
            }
            set
            {
                _AccountOpenDate = value;
            }
        }

        private double? _Executive_Id;
        public double? Executive_Id
        {
            get { return _Executive_Id; }
            set { _Executive_Id = value; }
        }

        private string _IsSingleVATBill;
        public string IsSingleVATBill
        {
            get { return _IsSingleVATBill; }
            set { _IsSingleVATBill = value; }
        }

        private string _AccountState;
        public string AccountState
        {
            get { return _AccountState; }
            set { _AccountState = value; }
        }

        private string _VendorCode;
        public string VendorCode
        {
            get { return _VendorCode; }
            set { _VendorCode = value; }
        }

        private double? _Referance_Id;
        public double? Referance_Id
        {
            get { return _Referance_Id; }
            set { _Referance_Id = value; }
        }

        private string _AreaName;
        public string AreaName
        {
            get { return _AreaName; }
            set { _AreaName = value; }
        }

        private string _AreaLandMark;
        public string AreaLandMark
        {
            get { return _AreaLandMark; }
            set { _AreaLandMark = value; }
        }

        private double? _LastYearSales;
        public double? LastYearSales
        {
            get { return _LastYearSales; }
            set { _LastYearSales = value; }
        }

        private string _InsertTime;
        public string InsertTime
        {
            // A date of fewer than 11 characters is reordered alone. A longer value keeps the
            // time after its first space as it is.
            get
            {
                // Uses the same three-way test as AccountOpenDate. The copies must be changed
                // together, or the properties will return dates in different formats.
                if (string.IsNullOrEmpty(_InsertTime) || !_InsertTime.Contains("/"))
                {
                    return _InsertTime;
                }
                else if (_InsertTime.Length < 11)
                {
                    // Example: "28/11/2023" splits into "28", "11" and "2023" and reads back as
                    // "2023-11-28".
                    string[] x = _InsertTime.Split('/');
                    string DateFieldToString = x[2] + "-" + x[1] + "-" + x[0];
                    return DateFieldToString;
                }
                else
                {
                    string[] y = _InsertTime.Split(' ');
                    string[] x = y[0].Split('/');
                    string DateFieldToString = x[2] + "-" + x[1] + "-" + x[0];
                    return DateFieldToString + " " + string.Join(" ", y, 1, y.Length - 1);
                }
            }
            set
            {
                // The setter accepts any text. A slash value that does not split into three parts
                // only fails later, when the getter reads it.
                _InsertTime = value;
            }
        }

        /// <summary>
        /// Like _InsertTime and _AccountOpenDate, this keeps the value as it was set.
        /// </summary>
        private string _UpdateTime;
        public string UpdateTime
        {
            // This is the third copy of the conversion. A stored "28/11/2023 09:15:00" reads as
            // "2023-11-28 09:15:00", while _UpdateTime keeps the slash form.
            get
            {
                if (string.IsNullOrEmpty(_UpdateTime) || !_UpdateTime.Contains("/"))
                {
                    return _UpdateTime;
                }
                else if (_UpdateTime.Length < 11)
                {
                    string[] x = _UpdateTime.Split('/');
                    string DateFieldToString = x[2] + "-" + x[1] + "-" + x[0];
                    return DateFieldToString;
                }
                else
                {
                    string[] y = _UpdateTime.Split(' ');
                    string[] x = y[0].Split('/');
                    string DateFieldToString = x[2] + "-" + x[1] + "-" + x[0];
                    return DateFieldToString + " " + string.Join(" ", y, 1, y.Length - 1);
                }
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
            set { _InsertComputerName = value; }
        }

        private string _UpdateComputerName;
        public string UpdateComputerName
        {
            get { return _UpdateComputerName; }
            set { _UpdateComputerName = value; }
        }

        private string _Bank_Name;
        public string Bank_Name
        {
            get { return _Bank_Name; }
            set { _Bank_Name = value; }
        }

        private string _BankAcNo;
        public string BankAcNo
        {
            get { return _BankAcNo; }
            set { _BankAcNo = value; }
        }

        private string _Branch_Name;
        public string Branch_Name
        {
            get { return _Branch_Name; }
            set { _Branch_Name = value; }
        }

        private string _IFSCCode;
        public string IFSCCode
        {
            get { return _IFSCCode; }
            set { _IFSCCode = value; }
        }

        private double? _IsFreeze;
        public double? IsFreeze
        {
            get { return _IsFreeze; }
            set { _IsFreeze = value; }
        }

        private string _AcVattype;
        public string AcVattype
        {
            get { return _AcVattype; }
            set { _AcVattype = value; }
        }

        private string _Email;
        public string Email
        {
            get { return _Email; }
            set { _Email = value; }
        }

        private string _PinCode;
        public string PinCode
        {
            get { return _PinCode; }
            set { _PinCode = value; }
        }

        private string _PanHolderName;
        public string PanHolderName
        {
            get { return _PanHolderName; }
            set { _PanHolderName = value; }
        }

        private double? _tdslimit;
        public double? tdslimit
        {
            get { return _tdslimit; }
            set { _tdslimit = value; }
        }

        private double? _tdsperc;
        public double? tdsperc
        {
            get { return _tdsperc; }
            set { _tdsperc = value; }
        }

        private double? _PricelistID;
        public double? PricelistID
        {
            get { return _PricelistID; }
            set { _PricelistID = value; }
        }

        private double? _Grand_disc;
        public double? Grand_disc
        {
            get { return _Grand_disc; }
            set { _Grand_disc = value; }
        }

        private double? _Grand_disc2;
        public double? Grand_disc2
        {
            get { return _Grand_disc2; }
            set { _Grand_disc2 = value; }
        }

        private double? _DueDays;
        public double? DueDays
        {
            get { return _DueDays; }
            set { _DueDays = value; }
        }

        private string _costcenter;
        public string costcenter
        {
            get { return _costcenter; }
            set { _costcenter = value; }
        }

        private string _ACCGroup;
        public string ACCGroup
        {
            get { return _ACCGroup; }
            set { _ACCGroup = value; }
        }

        /// <summary>
        /// One of only three int? properties, with IsSendSMS and IsSendMail. Every other numeric
        /// column here uses double?.
        /// </summary>
        private int? _BillToBill;
        public int? BillToBill
        {
            get { return _BillToBill; }
            set { _BillToBill = value; }
        }

        private string _Account_Alias;
        public string Account_Alias
        {
            get { return _Account_Alias; }
            set { _Account_Alias = value; }
        }

        private string _Local_Name;
        public string Local_Name
        {
            get { return _Local_Name; }
            set { _Local_Name = value; }
        }

        private string _Local_Address;
        public string Local_Address
        {
            get { return _Local_Address; }
            set { _Local_Address = value; }
        }

        private int? _IsSendSMS;
        public int? IsSendSMS
        {
            get { return _IsSendSMS; }
            set { _IsSendSMS = value; }
        }

        private int? _IsSendMail;
        public int? IsSendMail
        {
            get { return _IsSendMail; }
            set { _IsSendMail = value; }
        }

        private double? _FreezeLimitAmt;
        public double? FreezeLimitAmt
        {
            get { return _FreezeLimitAmt; }
            set { _FreezeLimitAmt = value; }
        }

        private double? _OverDueDays;
        public double? OverDueDays
        {
            get { return _OverDueDays; }
            set { _OverDueDays = value; }
        }

        private string _GST_No;
        public string GST_No
        {
            get { return _GST_No; }
            set { _GST_No = value; }
        }

        private string _RegistrationType;
        public string RegistrationType
        {
            get { return _RegistrationType; }
            set { _RegistrationType = value; }
        }

        private double? _Account_SGSTTAXPerc;
        public double? Account_SGSTTAXPerc
        {
            get { return _Account_SGSTTAXPerc; }
            set { _Account_SGSTTAXPerc = value; }
        }

        private double? _Account_CGSTTAXPerc;
        public double? Account_CGSTTAXPerc
        {
            get { return _Account_CGSTTAXPerc; }
            set { _Account_CGSTTAXPerc = value; }
        }

        private string _IsTaxableAccount;
        public string IsTaxableAccount
        {
            get { return _IsTaxableAccount; }
            set { _IsTaxableAccount = value; }
        }

        private double? _IsNotRounding;
        public double? IsNotRounding
        {
            get { return _IsNotRounding; }
            set { _IsNotRounding = value; }
        }

        private double? _Distance;
        public double? Distance
        {
            get { return _Distance; }
            set { _Distance = value; }
        }


    }
    #endregion
}
