using System;

namespace ZalleDor
{
    /// <summary>One spot as TCPDataHasArrived reads it from a "DX de" line.</summary>
    public class VariablesDXSpotRecord
    {
        public string dxCall = "";
        public string dxFrequency = "";
        public string dxQTH = "";
        public string dxStatus = "";
        public string dxComments = "";
        public string dxFrom = "";
        public string dxPrefix = "";
        public string dxDateTime2 = "";
        /// <summary>
        /// The only field that is not a string; DateTime.MinValue until set, while the text fields
        /// start as "".
        /// </summary>
        public DateTime dxDateTimeUTC;
        public string dxContinent = "";
        public string dxBearing = "";
        public string dxDistance = "";
        public string dxCQZone = "";
        public string dxITUZone = "";
    }
}
