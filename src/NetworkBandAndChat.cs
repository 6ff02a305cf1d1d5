namespace ZalleDor
{
    public class NetworkBandAndChat
    {
        public delegate void MessageUpdate(string message, string messageTo, string messageFrom);
        public event MessageUpdate NewMessage;
        public delegate void BandOverlapUpdate(string messageFrom);
        public event BandOverlapUpdate NewBandOverlap;
        public delegate void DXSpotUpdate(string line);
        public event DXSpotUpdate NewDXSpot;
        public delegate void NetworkTransaction(string transactionFrom, string transaction, string data);
        public event NetworkTransaction NewNetworkTransaction;

        public static bool NetworkFunctionsEnabled;
        public static string ServerName = "";
        public static string thisClientName = System.Net.Dns.GetHostName();

        public static void LoadSettings()
        {
        }

        public static void SaveSettings()
        {
        }

        public void SendFromClientToServer(string message)
        {
        }

        public void SendFromServerToClients(string message)
        {
        }

        public void DistributeDXToOtherClients(string line)
        {
        }

        public void UpdateNetworkforBandAndMode()
        {
        }

        public bool ClientConnectionStatus()
        {
            return false;
        }

        public void StopService()
        {
        }
    }
}
