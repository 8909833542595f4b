/*
 * Turns form text into nullable numbers, dd/MM/yyyy date strings and 1/0 flags, and fills a
 * JsonReturnFormat with a success or failure outcome. The number and date parsers catch conversion
 * errors and return null, so a caller can tell "no value" from zero. Each _JRF helper sets all
 * four result fields.
 */
using System;


public class GlobleClass
{
	public GlobleClass() { }

	public Nullable<double> Val(string value)
	{
		Nullable<double> val;
		val = null;
		try
		{
			if (value != "")
			{

				// Parsing uses the current culture.
				val = Convert.ToDouble(value);
			}
		}
		catch (Exception ex)
		{
			val = null;
			
		}

		return val;
	}

	/// <summary>
	/// Accepts any date that Convert.ToDateTime can parse and rewrites it as dd/MM/yyyy; empty
	/// input or a parse failure gives null.
	/// </summary>
	public string GetDate(string Date)
	{
		string SMySqlDate = null;
		try
		{


			if (Date != "")
			{
				SMySqlDate = Date;
				SMySqlDate = Convert.ToDateTime(SMySqlDate).ToString("dd/MM/yyyy");

			}
		}
		catch (Exception ex)
		{
			SMySqlDate = null;
			
		}

		return SMySqlDate;
	}

	public Nullable<Int32> Check(string value)
	{
		Nullable<Int32> check;
		check = null;




		if (value != "")
		{
			// Lowercasing first makes the match case-insensitive: "TRUE" gives 1, "False" gives 0,
			// and any other text, such as "yes", stays null.
			value = value.ToLower();
			if (value == "true" || value == "True" || value == "TRUE")
			{
				check = 1;
			}
			else if (value == "false" || value == "False" || value == "FALSE")
			{
				check = 0;
			}


		}

		return check;
	}

    public void _JRFFailureCode(JsonReturnFormat JRF, params string[] str)
    {
        JRF.success = "false";
        // Only the first extra argument is read; if it is missing or blank after trimming, the
        // default message is used.
        if (str.Length > 0 && str[0].ToString().Trim() != "") JRF.message = str[0].ToString().Trim(); else JRF.message = "Data is not valid";
        JRF.status = 0;
        JRF.errorCode = "404";
    }
    public void _JRFCatchCode(JsonReturnFormat JRF, Exception ex)
    {
        JRF.success = "false";
        JRF.message = ex.Message;
        JRF.errorCode = "401 Error";
        JRF.status = 0;
    }
    public void _JRFCatchCode(JsonReturnFormat JRF, string MSG)
    {
        JRF.success = "false";
        JRF.message = MSG;
        JRF.errorCode = "401 Error";
        JRF.status = 0;
    }
    public void _JRFSuccessCode(JsonReturnFormat JRF, params string[] str)
    {
        JRF.success = "true";
        if (str.Length > 0 && str[0].ToString().Trim() != "") JRF.message = str[0].ToString().Trim(); else JRF.message = "Data is valid. Record Save Successfully.";
        JRF.errorCode = "";
        JRF.status = 1;
    }
}
