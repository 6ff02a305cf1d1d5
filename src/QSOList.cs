/*
 * Keeps one static, application-wide list of VariablesQSORecord entries in a public field.
 */
using System.Collections.Generic;

namespace ZalleDor
{
    static class QSOList
    {
        public static List<VariablesQSORecord> QSOlist = new List<VariablesQSORecord>();
    }
}
