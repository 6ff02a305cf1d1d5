namespace ZalleDor
{
    static class NetworkLogging
    {
        public static bool TCPNetworkLogging;
        public static bool TCPNetworkClient;

        public static string CreateStringRecord(VariablesQSORecord record)
        {
            return "";
        }

        public static VariablesQSORecord CreateQSORecord(string data)
        {
            return new VariablesQSORecord();
        }

        public static string CheckFileAndSaveRecord(VariablesQSORecord record)
        {
            return "None";
        }
    }
}
