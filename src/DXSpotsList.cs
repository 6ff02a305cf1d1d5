/*
 * One shared spot list; DXFiltering.RemoveSpotFromList prunes it by call and frequency.
 */
using System.Collections.Generic;

namespace ZalleDor
{
    static class DXSpotsList
    {
        public static List<VariablesDXSpotRecord> DXSpotslist = new List<VariablesDXSpotRecord>();
    }
}
