/*
 * Keeps a separate static, application-wide list of VariablesQSORecord entries in a public field.
 */
using System.Collections.Generic;

namespace ZalleDor
{
    static class QSOListTemp
    {
        public static List<VariablesQSORecord> QSOlistTemp = new List<VariablesQSORecord>();
    }
}
