namespace ZalleDor
{
    /// <summary>
    /// The band and mode one station of the network last reported.
    /// </summary>
    public class VariablesNetworkList
    {
        public string fldStationName = "";
        public string fldBand = "";
        public string fldMode = "";
    }
}
