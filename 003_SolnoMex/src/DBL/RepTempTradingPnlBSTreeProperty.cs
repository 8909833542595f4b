/*
 * Holds one row's values as settable properties, and on read turns day/month/year date strings
 * into year-month-day while keeping any time after the date.
 */
using Microsoft.VisualBasic.CompilerServices;

namespace DBL;

public class RepTempTradingPnlBSTreeProperty
{
	private string _tableName;

	private double? _rowId;

	private string _bsMname;

	private string _bsLlt;

	private string _insertTime;

	public string Table_name
	{
		get
		{
			return _tableName;
		}
		set
		{
			_tableName = value;
		}
	}

	public double? RowID
	{
		get
		{
			return _rowId;
		}
		set
		{
			_rowId = value;
		}
	}

	public string BS_mname
	{
		get
		{
			return _bsMname;
		}
		set
		{
			_bsMname = value;
		}
	}

	public string BS_llt
	{
		get
		{
			// Null or empty is returned unchanged rather than split.
			if (string.IsNullOrEmpty(_bsLlt))
			{
				return _bsLlt;
			}
			// Values under 11 characters are taken as a date alone and need three slash-separated
			// parts, e.g. "05/03/2024" becomes "2024-03-05".
			if (_bsLlt.Length < 11)
			{
				string[] array = _bsLlt.Split('/');
				return array[2] + "-" + array[1] + "-" + array[0];
			}
			// Longer values are a date and the time after it, e.g. "05/03/2024 10:15:00 AM"
			// becomes "2024-03-05 10:15:00 AM", "05/03/2024 14:15" "2024-03-05 14:15".
			string[] array2 = _bsLlt.Split(' ');
			string[] array3 = array2[0].Split('/');
			return array3[2] + "-" + array3[1] + "-" + array3[0] + " " + string.Join(" ", array2, 1, array2.Length - 1);
		}
		set
		{
			_bsLlt = value;
		}
	}

	public string InsertTime
	{
		get
		{
			// Same conversion as BS_llt: null or empty passes through, short values are date-only,
			// longer ones keep their time part.
			if (string.IsNullOrEmpty(_insertTime))
			{
				return _insertTime;
			}
			if (_insertTime.Length < 11)
			{
				string[] array = _insertTime.Split('/');
				return array[2] + "-" + array[1] + "-" + array[0];
			}
			string[] array2 = _insertTime.Split(' ');
			string[] array3 = array2[0].Split('/');
			return array3[2] + "-" + array3[1] + "-" + array3[0] + " " + string.Join(" ", array2, 1, array2.Length - 1);
		}
		set
		{
			_insertTime = value;
		}
	}

	public RepTempTradingPnlBSTreeProperty()
	{
		// The default table name is "BS_" followed by the digits of this constant; setting
		// Table_name replaces it.
		_tableName = "BS_" + Conversions.ToString(384565136607L);
	}
}
