/*
 * Holds one record as a plain property bag: a table name, a nullable numeric row identifier and
 * twelve string values exposed through BST_ properties. Each property reads and writes its private
 * backing field directly, with no validation, conversion or change notification, so whatever a
 * caller assigns, null included, comes back unchanged. The constructor first calls
 * XexFgqwIWaW182I4q3.AYhvsVYwn0XLNyvyG9.WPhY2ctzDaIWu and then fills the table name from a lookup.
 * A new instance therefore has Table_name set while every other property stays null until a caller
 * assigns it.
 */
namespace DBL
{
    public class RepTempTradingPnlBSTransProperty
    {
        /// <summary>
        /// Set once by the constructor, but the public Table_name setter can replace it later,
        /// including with null.
        /// </summary>
        private string tableName;
        /// <summary>
        /// Nullable, so an unassigned row id reads as null rather than 0, and callers can tell the
        /// two cases apart.
        /// </summary>
        private double? rowId;
        private string bstProd;
        private string bstCprid;
        private string bstHid;
        private string bstBid;
        private string bstPid;
        /// <summary>
        /// Stored as free text; nothing here restricts it to particular flag values.
        /// </summary>
        private string bstFlg;
        private string bstAbid;
        private string bstApid;
        /// <summary>
        /// Date values are kept as strings and never parsed, so their format is whatever the caller
        /// stored.
        /// </summary>
        private string bstAdate;
        /// <summary>
        /// Like BST_adate, compared or sorted only as text unless a caller converts it.
        /// </summary>
        private string bstActdate;
        private string bstDm;
        private string bstDmid;

        public string Table_name
        {
            // NoInlining tells the JIT never to inline this accessor, so each read or write stays
            // a real method call; every accessor below carries the same attribute.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return tableName; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { tableName = value; }
        }

        /// <summary>
        /// Exposes the nullable row id without conversion; a caller needing a whole number must
        /// handle null and any fractional part itself.
        /// </summary>
        public double? RowID
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return rowId; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { rowId = value; }
        }

        public string BST_prod
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return bstProd; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { bstProd = value; }
        }

        public string BST_cprid
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return bstCprid; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { bstCprid = value; }
        }

        public string BST_hid
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return bstHid; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { bstHid = value; }
        }

        public string BST_bid
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return bstBid; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { bstBid = value; }
        }

        public string BST_pid
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return bstPid; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { bstPid = value; }
        }

        public string BST_flg
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return bstFlg; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { bstFlg = value; }
        }

        public string BST_abid
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return bstAbid; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { bstAbid = value; }
        }

        public string BST_apid
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return bstApid; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { bstApid = value; }
        }

        /// <summary>
        /// Returns exactly the string last assigned, or null if none was assigned.
        /// </summary>
        public string BST_adate
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return bstAdate; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { bstAdate = value; }
        }

        public string BST_actdate
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return bstActdate; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { bstActdate = value; }
        }

        public string BST_dm
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return bstDm; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { bstDm = value; }
        }

        public string BST_dmid
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return bstDmid; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { bstDmid = value; }
        }

        /// <summary>
        /// The constructor also carries NoInlining, so it is never inlined into the code that
        /// creates an instance.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public RepTempTradingPnlBSTransProperty()
        {
            // Runs before tableName is assigned, so this call always completes before the lookup
            // on the next line.
            XexFgqwIWaW182I4q3.AYhvsVYwn0XLNyvyG9.WPhY2ctzDaIWu();
            // Gets the default table name by passing the integer 10936 to HpFn3mIP77 and storing
            // whatever string it returns.
            tableName = AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(10936);
        }
    }
}
