/*
 * Keeps one static, application-wide list of VariablesNetworkList entries in a public field.
 */
using System.Collections.Generic;

namespace ZalleDor
{
    static class NetworkList
    {
        public static List<VariablesNetworkList> Networklist = new List<VariablesNetworkList>();
    }
}
