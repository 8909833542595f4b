// Stand-ins for the obfuscator's hidden-string classes (not part of the product). The obfuscated
// code reads its SQL, INI keys, addresses and messages through these calls; the string table
// behind them is not part of this source, so these stand-ins hold no strings: every string call
// fails, and the code that depends on it (the licence check among it) fails closed.
using System;

public class AEiEvviVeKWXxFjhFX
{
    public class BH82ZlEPyWeoMyIQUR
    {
        public static string HpFn3mIP77(int index)
        {
            throw new NotSupportedException("Hidden string " + index + ": the obfuscator's string table is not part of this source.");
        }
    }
}

public class TKgaXfp9uQcxBq4eSS7
{
    public class BH82ZlEPyWeoMyIQUR
    {
        public static string HpFn3mIP77(int index)
        {
            throw new NotSupportedException("Hidden string " + index + ": the obfuscator's string table is not part of this source.");
        }
    }
}

public class XexFgqwIWaW182I4q3
{
    public class AYhvsVYwn0XLNyvyG9
    {
        /// <summary>The obfuscator's start-up call; with no string table there is nothing to start.</summary>
        public static void WPhY2ctzDaIWu()
        {
        }
    }
}
