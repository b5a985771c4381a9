using System;
using System.Data.SQLite;

namespace QuareRio.Repository.Domain
{
    /// <summary>
    /// SQL functions that the EF6 SQLite provider emits but that exist only in the SQLite.Interop native build, supplied in
    /// managed code for Debian's plain libsqlite3.
    /// </summary>
    public static class SqliteFunctions
    {
        private static readonly object Lock = new object();
        private static bool _registered;

        /// <summary>
        /// Registers the functions for every SQLite connection opened afterwards; later calls do nothing.
        /// </summary>
        public static void Register()
        {
            lock (Lock)
            {
                if (_registered)
                {
                    return;
                }
                SQLiteFunction.RegisterFunction(typeof(CharIndexFunction));
                SQLiteFunction.RegisterFunction(typeof(ReverseFunction));
                _registered = true;
            }
        }

        /// <summary>
        /// CHARINDEX(needle, haystack[, start]): 1-based position of needle, 0 when absent. The provider emits it for string
        /// IndexOf/Contains/StartsWith/EndsWith, also with constant arguments.
        /// </summary>
        [SQLiteFunction(Name = "CHARINDEX", Arguments = -1, FuncType = FunctionType.Scalar)]
        public sealed class CharIndexFunction : SQLiteFunction
        {
            public override object Invoke(object[] args)
            {
                if (args.Length < 2 || args[0] == null || args[0] is DBNull || args[1] == null || args[1] is DBNull) return null;
                string needle = Convert.ToString(args[0]), hay = Convert.ToString(args[1]);
                int start = args.Length > 2 && !(args[2] is DBNull) ? Math.Max(1, Convert.ToInt32(args[2])) : 1;
                if (start > hay.Length + 1) return 0L;
                return (long)(hay.IndexOf(needle, start - 1, StringComparison.Ordinal) + 1);
            }
        }

        /// <summary>
        /// REVERSE(s): emitted for EndsWith, as CHARINDEX(REVERSE(x), REVERSE(column)) = 1.
        /// </summary>
        [SQLiteFunction(Name = "REVERSE", Arguments = 1, FuncType = FunctionType.Scalar)]
        public sealed class ReverseFunction : SQLiteFunction
        {
            public override object Invoke(object[] args)
            {
                if (args[0] == null || args[0] is DBNull) return null;
                var chars = Convert.ToString(args[0]).ToCharArray();
                Array.Reverse(chars);
                return new string(chars);
            }
        }
    }
}
