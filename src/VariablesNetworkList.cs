namespace ZalleDor
{
    /// <summary>The band and mode a network station last reported.</summary>
    public class VariablesNetworkList
    {
        public string fldStationName = "";
        public string fldBand = "";
        public string fldMode = "";
    }
}
