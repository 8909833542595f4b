// Part of the SQL Server stand-in (stubs/, not the product): the T-SQL functions and
// conversions that SQLite lacks, registered on every connection. Dates are stored as text in one
// form, "yyyy-MM-dd HH:mm:ss.fff", so they sort and compare as SQL Server's datetime does.
using System.Globalization;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn;

static class Functions
{
    public const string DateFormat = "yyyy-MM-dd HH:mm:ss.fff";
    static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
    static readonly Regex Stored = new(@"^\d{4}-\d{2}-\d{2} \d{2}:\d{2}:\d{2}\.\d{3}$");

    // The forms the project's code writes dates in; day/month/year is read day first.
    static readonly string[] Formats =
    {
        DateFormat, "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm", "yyyy-MM-dd", "yyyy-MM-ddTHH:mm:ss", "yyyy-MM-ddTHH:mm:ss.FFFFFFF", "yyyy-MM-ddTHH:mm:ss.FFFFFFFK",
        "yyyy-M-d h:mm tt", "yyyy-M-d h:mm:ss tt", "yyyy-M-d H:mm", "yyyy-M-d H:mm:ss", "yyyy-M-d", "yyyyMMdd", "yyyyMMdd HH:mm:ss", "yyyy/MM/dd", "yyyy/MM/dd HH:mm:ss",
        "d/M/yyyy", "d/M/yyyy h:mm tt", "d/M/yyyy h:mm:ss tt", "d/M/yyyy H:mm", "d/M/yyyy H:mm:ss", "d-M-yyyy", "d.M.yyyy",
        "MMM d yyyy h:mmtt", "MMM d yyyy", "d MMM yyyy", "MMM d, yyyy",
    };

    public static bool TryDate(object v, out DateTime d)
    {
        d = default;
        switch (v)
        {
            case null or DBNull: return false;
            case DateTime dt: d = dt; return true;
            // A whole number is read as its yyyyMMdd digits here, while SQL Server counts that
            // many days from its base date.
            case long l: return DateTime.TryParseExact(l.ToString(Inv), "yyyyMMdd", Inv, DateTimeStyles.None, out d);
        }
        string s = Convert.ToString(v, Inv).Trim();
        return DateTime.TryParseExact(s, Formats, Inv, DateTimeStyles.AllowWhiteSpaces, out d);
    }

    public static string Dt(object v)
    {
        if (v is null or DBNull) return null;
        if (v is string s && s.Trim() == "") return "1900-01-01 00:00:00.000";
        if (TryDate(v, out var d)) return d.ToString(DateFormat, Inv);
        throw new SqlError("Conversion failed when converting date and/or time from character string.", 241);
    }

    static object Bit(object v) => v switch
    {
        null or DBNull => null,
        long l => l != 0 ? 1L : 0L,
        double x => x != 0 ? 1L : 0L,
        string s when s.Trim() == "" => 0L,
        string s when bool.TryParse(s.Trim(), out bool b) => b ? 1L : 0L,
        string s when double.TryParse(s, NumberStyles.Float, Inv, out double x) => x != 0 ? 1L : 0L,
        _ => throw new SqlError("Conversion failed when converting the value '" + v + "' to data type bit.", 245),
    };

    static object Num(object v) => v switch
    {
        string s when s.Trim() == "" => 0L,
        string s when long.TryParse(s.Trim(), NumberStyles.Integer, Inv, out long l) => l,
        string s when double.TryParse(s.Trim(), NumberStyles.Float, Inv, out double x) => x,
        string s => throw new SqlError("Error converting data type varchar to numeric: '" + s + "'.", 8114),
        _ => v,
    };

    static string Text(object v) => v switch
    {
        null or DBNull => null,
        double x => x.ToString("0.##############", Inv),
        byte[] b => Convert.ToHexString(b),
        _ => Convert.ToString(v, Inv),
    };

    /// <summary>A date as CONVERT(varchar, date, style) writes it.</summary>
    public static string Style(DateTime d, int style)
    {
        string h12 = (d.Hour % 12 == 0 ? 12 : d.Hour % 12).ToString(Inv).PadLeft(2);
        // Styles without a case here, such as 109, 113, 114 or the two-digit-year styles like 1
        // and 3, all get the style 100 form. SQL Server writes a different form for each.
        return style switch
        {
            101 => d.ToString("MM/dd/yyyy", Inv),
            102 => d.ToString("yyyy.MM.dd", Inv),
            103 => d.ToString("dd/MM/yyyy", Inv),
            104 => d.ToString("dd.MM.yyyy", Inv),
            105 => d.ToString("dd-MM-yyyy", Inv),
            106 => d.ToString("dd MMM yyyy", Inv),
            107 => d.ToString("MMM dd, yyyy", Inv),
            108 => d.ToString("HH:mm:ss", Inv),
            110 => d.ToString("MM-dd-yyyy", Inv),
            111 => d.ToString("yyyy/MM/dd", Inv),
            112 => d.ToString("yyyyMMdd", Inv),
            120 => d.ToString("yyyy-MM-dd HH:mm:ss", Inv),
            121 => d.ToString(DateFormat, Inv),
            126 => d.ToString("yyyy-MM-ddTHH:mm:ss.fff", Inv),
            _ => d.ToString("MMM", Inv) + " " + d.Day.ToString(Inv).PadLeft(2) + " " + d.ToString("yyyy", Inv) + " " + h12 + ":" + d.ToString("mm", Inv) + (d.Hour < 12 ? "AM" : "PM"),
        };
    }

    /// <summary>CONVERT(type, value[, style]) and CAST(value AS type).</summary>
    public static object Convert_(string type, object v, object style)
    {
        if (v is null or DBNull) return null;
        string b = Translator.BaseType(type);
        switch (b)
        {
            case "char" or "varchar" or "nchar" or "nvarchar" or "text" or "ntext" or "sysname":
            {
                string s;
                if (v is string str && Stored.IsMatch(str) && TryDate(str, out var d)) s = Style(d, style is long l ? (int)l : 0);
                else s = Text(v);
                int open = type.IndexOf('(');
                int len = 30;
                if (open >= 0)
                {
                    string n = type[(open + 1)..type.IndexOf(')')].Trim();
                    len = n.Equals("max", StringComparison.OrdinalIgnoreCase) ? int.MaxValue : int.Parse(n, Inv);
                }
                return s.Length > len ? s[..len] : s;
            }
            case "datetime" or "smalldatetime" or "datetime2":
                return Dt(v);
            case "date":
                // The text keeps a midnight time here, while SQL Server's date type has no time
                // part.
                return Dt(v)?[..10] + " 00:00:00.000";
            case "bit":
                return Bit(v);
            case "int" or "integer" or "bigint" or "smallint" or "tinyint":
                if (v is double x) return (long)Math.Truncate(x);
                if (v is string s2 && !long.TryParse(s2.Trim(), NumberStyles.Integer, Inv, out _))
                    throw new SqlError("Conversion failed when converting the varchar value '" + s2 + "' to data type int.", 245);
                return Num(v);
            case "numeric" or "decimal" or "money" or "smallmoney" or "float" or "real":
                // A string becomes a double here, so decimal and money lose the exact digits and
                // fixed scale that SQL Server keeps for them.
                return v is string ? Convert.ToDouble(Num(v), Inv) : v;
        }
        return v;
    }

    static DateTime D(object v) => TryDate(v, out var d) ? d : throw new SqlError("Conversion failed when converting date and/or time from character string.", 241);

    /// <summary>
    /// SQL Server also accepts millisecond, microsecond, nanosecond, iso_week and tzoffset, but
    /// here they raise error 155.
    /// </summary>
    static string Part(string p) => p.ToLowerInvariant() switch
    {
        "dw" or "weekday" => "weekday",
        "yy" or "yyyy" or "year" => "year",
        "mm" or "m" or "month" => "month",
        "dd" or "d" or "day" => "day",
        "hh" or "hour" => "hour",
        "mi" or "n" or "minute" => "minute",
        "ss" or "s" or "second" => "second",
        "dy" or "y" or "dayofyear" => "dayofyear",
        "wk" or "ww" or "week" => "week",
        "qq" or "q" or "quarter" => "quarter",
        _ => throw new SqlError("'" + p + "' is not a recognized datepart option.", 155),
    };

    /// <summary>
    /// Sunday is always weekday 1 here, while in SQL Server the weekday number follows SET
    /// DATEFIRST.
    /// </summary>
    static long DatePart(string part, DateTime d) => Part(part) switch
    {
        "weekday" => (int)d.DayOfWeek + 1,
        "year" => d.Year,
        "month" => d.Month,
        "day" => d.Day,
        "hour" => d.Hour,
        "minute" => d.Minute,
        "second" => d.Second,
        "dayofyear" => d.DayOfYear,
        "quarter" => (d.Month - 1) / 3 + 1,
        _ => Inv.Calendar.GetWeekOfYear(d, CalendarWeekRule.FirstDay, DayOfWeek.Sunday),
    };

    public static void Register(SqliteConnection c)
    {
        c.CreateFunction("tsql_getdate", () => DateTime.Now.ToString(DateFormat, Inv), false);
        c.CreateFunction("tsql_dt", (object v) => (object)Dt(v));
        c.CreateFunction("tsql_bit", (object v) => Bit(v));
        c.CreateFunction("tsql_num", (object v) => Num(v));
        c.CreateFunction("tsql_convert", (object[] a) => Convert_(Text(a[0]), a[1], a.Length > 2 ? a[2] : null));
        c.CreateFunction("tsql_datename", (string p, object v) => v is null or DBNull ? null : Part(p) switch
        {
            "weekday" => D(v).DayOfWeek.ToString(),
            "month" => D(v).ToString("MMMM", Inv),
            _ => DatePart(p, D(v)).ToString(Inv),
        });
        c.CreateFunction("tsql_dateadd", (string p, long n, object v) => v is null or DBNull ? null : (Part(p) switch
        {
            "year" => D(v).AddYears((int)n),
            "month" or "quarter" => D(v).AddMonths((int)n * (Part(p) == "quarter" ? 3 : 1)),
            "hour" => D(v).AddHours(n),
            "minute" => D(v).AddMinutes(n),
            "second" => D(v).AddSeconds(n),
            "week" => D(v).AddDays(7 * n),
            _ => D(v).AddDays(n),
        }).ToString(DateFormat, Inv));
        c.CreateFunction("tsql_len", (object v) => v is null or DBNull ? (object)null : (long)Text(v).TrimEnd(' ').Length);
        c.CreateFunction("tsql_stuff", (object v, long start, long len, object repl) =>
        {
            string s = Text(v);
            // A negative length goes through here, while SQL Server's STUFF returns NULL for it.
            if (s == null || start < 1 || start > s.Length) return null;
            int from = (int)start - 1;
            return s[..from] + (Text(repl) ?? "") + s[Math.Min(s.Length, from + (int)len)..];
        });
    }
}
