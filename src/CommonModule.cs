/*
 * Turns a null string into DBNull.Value, so that a parameter sends SQL NULL; any other string is
 * returned as it is.
 */
using System;

namespace MCPG.CCA.Util
{
    public static class CommonModule
    {
        public static object DBNullValueorStringIfNotNull(string value)
        {
            if (value == null)
            {
                return DBNull.Value;
            }
            return value;
        }
    }
}
