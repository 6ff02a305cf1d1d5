namespace ZalleDor
{
    /// <summary>One contact; each fld* field is a column of tblContacts.</summary>
    public class VariablesQSORecord
    {
        /// <summary>
        /// A new record has key 0 and every text field "", never null.
        /// </summary>
        public int fldPrimaryKey;
        public string fldAge = "";
        public string fldARCI = "";
        public string fldBand = "";
        public string fldCall = "";
        public string fldCategory = "";
        public string fldCheck = "";
        public string fldClass = "";
        public string fldComments = "";
        public string fldComputerName = "";
        public string fldContestID = "";
        public string fldContinent = "";
        public string fldCountryDXCC = "";
        public string fldCountryWorked = "";
        public string fldCountyR = "";
        public string fldCountyS = "";
        public string fldCQZone = "";
        /// <summary>
        /// Date, times and frequency are kept as strings; nothing in this class checks their
        /// format.
        /// </summary>
        public string fldDateStr = "";
        public string fldFists = "";
        public string fldFrequency = "";
        public string fldFuture1 = "";
        public string fldFuture2 = "";
        public string fldGridR = "";
        public string fldGridS = "";
        public string fldIARUZone = "";
        public string fldInitials = "";
        public string fldIOTA = "";
        public string fldITUZone = "";
        public string fldLightHouse = "";
        public string fldMode = "";
        public string fldModeContest = "";
        public string fldNameR = "";
        public string fldNameS = "";
        public string fldOperator = "";
        public string fldOther1 = "";
        public string fldOther2 = "";
        public string fldOther3 = "";
        public string fldOther4 = "";
        public string fldOther5 = "";
        public string fldOther6 = "";
        public string fldOther7 = "";
        public string fldOther8 = "";
        /// <summary>
        /// The only floating-point field, so points can carry a fraction.
        /// </summary>
        public double fldPoints;
        public string fldPower = "";
        public string fldPrecedence = "";
        public string fldPrefix = "";
        public string fldPropMode = "";
        public string fldQSLConfByR = "";
        public string fldQSLConfByS = "";
        public string fldQSLR = "";
        public string fldQSLS = "";
        public string fldQTHGroup = "";
        public string fldRstR = "";
        public string fldRstS = "";
        public string fldSatName = "";
        public string fldSection = "";
        public string fldSerialNoR = "";
        public string fldSerialNoS = "";
        public string fldSPC = "";
        public string fldSPCNum = "";
        public string fldState = "";
        public string fldStation = "";
        public string fldTenTen = "";
        public string fldTimeOffStr = "";
        public string fldTimeOnStr = "";
        public string fldTransmitterID = "";
    }
}
