/*
 * Links the stations of one contest: a server listens, and every other station connects to it and
 * reconnects after any loss. Each StartService begins a new Session that its threads check;
 * StopService marks that session finished and closes its sockets, which ends the threads. Read
 * threads cut the stream into <BOR>…<EOR> records and Post each one to Receive, which runs on the
 * UI thread of the hidden uiThread control and dispatches by record type. The server relays what
 * it receives to the other stations, and ApplyStatus keeps NetworkList up to date with each
 * station's band and mode.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Security;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace ZalleDor
{
    /// <summary>
    /// The stations of one contest on a network. The one whose host name is ServerName listens on Port;
    /// the others connect (again whenever it comes back). A message is one "&lt;BOR&gt;...&lt;EOR&gt;"
    /// record (&lt;EOR&gt; added if missing); the server applies a client's and sends it on to every
    /// station. Events are raised on the thread that made this instance (Form1's): handlers touch controls.
    /// </summary>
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
        public event Action StationsChanged;

        public static bool NetworkFunctionsEnabled;
        public static string ServerName = "";
        public static string thisClientName = Dns.GetHostName();
        public static int Port = 1100;

        private const string EOR = "<EOR>";

        /// <summary>
        /// One TCP link; on the server, Station holds the name that the first STATUS record on this
        /// link announced.
        /// </summary>
        private class Connection
        {
            public TcpClient Tcp;
            public string Station = "";

            public void Send(string record)
            {
                // Writes are locked per connection because the UI thread and the thread posting
                // records can both send; a failed write closes the socket, which then ends that
                // link's Read.
                byte[] bytes = Encoding.UTF8.GetBytes(record.EndsWith(EOR) ? record : record + EOR);
                try
                {
                    lock (this)
                    {
                        Tcp.GetStream().Write(bytes, 0, bytes.Length);
                    }
                }
                catch
                {
                    Tcp.Close();
                }
            }
        }

        /// <summary>One start of the service; StopService ends its threads.</summary>
        private class Session
        {
            /// <summary>
            /// Checked by Listen, Connect and Read; StopService sets it false under lock(s), the
            /// same lock those threads hold when they keep a new socket.
            /// </summary>
            public volatile bool Running = true;
            public TcpListener Listener;
        }

        /// <summary>
        /// Posting to this control runs work on the thread that built the instance; its handle is
        /// created in the constructor, since BeginInvoke fails on a control without one.
        /// </summary>
        private readonly Control uiThread = new Control();
        private readonly List<Connection> clients = new List<Connection>();
        /// <summary>
        /// On a client, the link to the server, or null while not connected; volatile because the
        /// Connect thread sets it and the UI thread reads it.
        /// </summary>
        private volatile Connection server;
        private Session session;
        private bool isServer;
        // Fixed when the service starts.
        private string stationName = thisClientName;
        /// <summary>
        /// serverAddress and port, like stationName, are copied from the settings at StartService,
        /// so changed settings take effect only on a restart.
        /// </summary>
        private string serverAddress;
        private int port;

        /// <summary>Form1 makes this after MainWorker.OnStart loaded the settings.</summary>
        public NetworkBandAndChat()
        {
            IntPtr handle = uiThread.Handle;
            if (NetworkFunctionsEnabled)
            {
                StartService();
            }
        }

        public static void LoadSettings()
        {
            UserPreferencesGeneric p = MainWorker.Settings;
            NetworkFunctionsEnabled = MainWorker.ReadBool(p, "NetworkFunctionsEnabled", false);
            ServerName = p.GetUserPerferences("NetworkServerName", Dns.GetHostName());
            thisClientName = p.GetUserPerferences("NetworkStationName", "");
            if (thisClientName.Length == 0) thisClientName = Dns.GetHostName();
            Port = MainWorker.ReadInt(p, "NetworkPort", 1100);
            NetworkLogging.TCPNetworkLogging = NetworkFunctionsEnabled && MainWorker.ReadBool(p, "TCPNetworkLogging", false);
            // This station counts as a network-logging client when the functions are on and its
            // machine name differs from ServerName.
            NetworkLogging.TCPNetworkClient = NetworkFunctionsEnabled && Dns.GetHostName() != ServerName;
        }

        public static void SaveSettings()
        {
            UserPreferencesGeneric p = MainWorker.Settings;
            p.UpdateUserPreferences("NetworkFunctionsEnabled", NetworkFunctionsEnabled.ToString());
            p.UpdateUserPreferences("NetworkServerName", ServerName);
            p.UpdateUserPreferences("NetworkStationName", thisClientName);
            p.UpdateUserPreferences("NetworkPort", Port.ToString());
            p.UpdateUserPreferences("TCPNetworkLogging", NetworkLogging.TCPNetworkLogging.ToString());
        }

        public void StartService()
        {
            StopService();
            stationName = thisClientName;
            serverAddress = ServerName;
            port = Port;
            // The role comes from the machine's host name, not the station name: a host named
            // SHACK1 with ServerName SHACK1 listens.
            isServer = Dns.GetHostName() == ServerName;
            // The thread captures s, so a later StopService ends exactly this session.
            Session s = session = new Session();
            // At this point no link exists yet, so this only records the local band and mode.
            UpdateNetworkforBandAndMode();
            Thread t = new Thread(() => { if (isServer) Listen(s); else Connect(s); });
            t.IsBackground = true;
            t.Start();
        }

        public void SendFromClientToServer(string message)
        {
            if (isServer)
            {
                // The server's own message (a warning to a client) is routed as if it came in.
                Post(() => Receive(null, message));
            }
            else if (server != null)
            {
                server.Send(message);
            }
        }

        /// <summary>To every station, this one included.</summary>
        public void SendFromServerToClients(string message)
        {
            // The transaction event is raised here as well, then the record is sent to every
            // client.
            Post(() => NewNetworkTransaction?.Invoke(Field(message, "FROM"), Field(message, "TRANSACTION"), Field(message, "XMLDATA")));
            SendToClients(message, null);
        }

        public void DistributeDXToOtherClients(string line)
        {
            // The line is escaped to fit inside the tag and unescaped in Receive; a client sends
            // it to the server, which relays it to the other stations.
            string record = "<BOR><DXSPOT>" + SecurityElement.Escape(line) + "</DXSPOT>" + EOR;
            if (isServer) SendToClients(record, null);
            else if (server != null) server.Send(record);
        }

        /// <summary>A client tells its server, which passes it on.</summary>
        public void UpdateNetworkforBandAndMode()
        {
            string record = StatusRecord(stationName, Variables.currentBand, Variables.currentMode);
            // This station's own entry is updated first; it never raises an overlap, because the
            // name is its own.
            ApplyStatus(record);
            if (isServer) SendToClients(record, null);
            else if (server != null) server.Send(record);
        }

        public bool ClientConnectionStatus()
        {
            // True on the server at all times; on a client, only while linked.
            return isServer || server != null;
        }

        public void StopService()
        {
            Session s = session;
            if (s == null) return;
            // Clearing session first makes a second call return at once.
            session = null;
            // Taken together with the check in Listen and Connect, so a socket made as the stop
            // happens is closed, not kept.
            lock (s)
            {
                s.Running = false;
                if (s.Listener != null) s.Listener.Stop();
            }
            lock (clients)
            {
                foreach (Connection c in clients) c.Tcp.Close();
                clients.Clear();
            }
            Connection old = server;
            server = null;
            if (old != null) old.Tcp.Close();
            // The list is emptied and StationsChanged raised on the caller's thread.
            NetworkList.Networklist.Clear();
            StationsChanged?.Invoke();
        }

        private void Listen(Session s)
        {
            while (s.Running)
            {
                try
                {
                    lock (s)
                    {
                        if (!s.Running) return;
                        // Listens on every interface, so stations on other machines can connect.
                        s.Listener = new TcpListener(IPAddress.Any, port);
                        s.Listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                        s.Listener.Start();
                    }
                    while (true)
                    {
                        // StopService's Listener.Stop makes this call throw; the catch then sees
                        // Running false and the loop ends.
                        Connection c = new Connection { Tcp = s.Listener.AcceptTcpClient() };
                        lock (s)
                        {
                            if (!s.Running)
                            {
                                c.Tcp.Close();
                                return;
                            }
                            lock (clients) clients.Add(c);
                        }
                        // Each client gets a Read thread of its own.
                        Thread t = new Thread(() => Read(c, s));
                        t.IsBackground = true;
                        t.Start();
                    }
                }
                catch
                {
                    if (s.Listener != null) s.Listener.Stop();
                    // A failure such as the port being in use is retried every 2 s until the
                    // session stops.
                    if (s.Running) Thread.Sleep(2000);
                }
            }
        }

        private void Connect(Session s)
        {
            while (s.Running)
            {
                try
                {
                    // The constructor connects synchronously; a refusal lands in the catch and is
                    // retried after 2 s.
                    Connection c = new Connection { Tcp = new TcpClient(serverAddress, port) };
                    lock (s)
                    {
                        if (!s.Running)
                        {
                            c.Tcp.Close();
                            return;
                        }
                        server = c;
                    }
                    // Runs on the UI thread once server is set, so the band and mode reach the
                    // server; a network-logging client also asks for the CHECK counts.
                    Post(() =>
                    {
                        UpdateNetworkforBandAndMode();
                        if (NetworkLogging.TCPNetworkLogging && NetworkLogging.TCPNetworkClient) c.Send("<BOR><NTWK><CHECK>");
                    });
                    // Blocks until the link drops, after which the loop reconnects.
                    Read(c, s);
                }
                catch
                {
                }
                if (s.Running) Thread.Sleep(2000);
            }
        }

        /// <summary>Until the connection closes; each record is handled on the UI thread.</summary>
        private void Read(Connection c, Session s)
        {
            try
            {
                NetworkStream stream = c.Tcp.GetStream();
                Decoder decoder = Encoding.UTF8.GetDecoder();
                byte[] bytes = new byte[8192];
                char[] chars = new char[8192];
                StringBuilder text = new StringBuilder();
                int n;
                // Running is checked only between reads; the blocking Read ends when StopService
                // closes the socket.
                while (s.Running && (n = stream.Read(bytes, 0, bytes.Length)) > 0)
                {
                    text.Append(chars, 0, decoder.GetChars(bytes, 0, n, chars, 0));
                    string all = text.ToString();
                    int end;
                    // "x<BOR><MESG>…<EOR><BOR><STA" posts "<BOR><MESG>…<EOR>" and keeps
                    // "<BOR><STA" for the next read; text before <BOR> is cut off, and a record
                    // without one is dropped.
                    while ((end = all.IndexOf(EOR, StringComparison.Ordinal)) >= 0)
                    {
                        string record = all.Substring(0, end + EOR.Length);
                        all = all.Substring(end + EOR.Length);
                        int start = record.IndexOf("<BOR>", StringComparison.Ordinal);
                        // record and start are declared inside the loop, so each posted closure
                        // keeps its own values.
                        if (start >= 0) Post(() => Receive(c, record.Substring(start)));
                    }
                    text.Clear().Append(all);
                }
            }
            catch
            {
            }
            c.Tcp.Close();
            // After a stop, StopService has already cleared the lists.
            if (!s.Running) return;
            Post(() =>
            {
                if (c == server)
                {
                    server = null;
                    // A client that loses the server forgets every other station and keeps only
                    // its own entry.
                    NetworkList.Networklist.RemoveAll(x => x.fldStationName != stationName);
                    StationsChanged?.Invoke();
                }
                else
                {
                    lock (clients) clients.Remove(c);
                    if (c.Station.Length > 0)
                    {
                        // The others forget the station that left.
                        string gone = StatusRecord(c.Station, "", "");
                        ApplyStatus(gone);
                        SendToClients(gone, null);
                    }
                }
            });
        }

        /// <summary>from null: the server's own. On the UI thread.</summary>
        private void Receive(Connection from, string record)
        {
            if (record.StartsWith("<BOR><NTWK>"))
            {
                // A transaction is relayed to all by the server, with the event raised locally
                // too; a client raises the event only.
                if (record.IndexOf("<TRANSACTION>", StringComparison.Ordinal) > 0)
                {
                    if (isServer) SendFromServerToClients(record);
                    else NewNetworkTransaction?.Invoke(Field(record, "FROM"), Field(record, "TRANSACTION"), Field(record, "XMLDATA"));
                }
                else if (isServer && from != null && record.StartsWith("<BOR><NTWK><OPEN>"))
                {
                    // A client's OPEN is answered in one send: CLEAR, one GET per logged contact,
                    // then LIST.
                    StringBuilder log = new StringBuilder(Transaction("CLEAR", ""));
                    foreach (VariablesQSORecord q in QSOList.QSOlist.ToArray())
                    {
                        log.Append(Transaction("GET", NetworkLogging.CreateStringRecord(q)));
                    }
                    from.Send(log.Append(Transaction("LIST", "")).ToString());
                }
                else if (isServer && from != null && record.StartsWith("<BOR><NTWK><CHECK>"))
                {
                    from.Send(Transaction("CHECK", "<COUNT>" + MainWorker.CCounter + "</COUNT><LAST>" + MainWorker.LastLoadedPrimaryKeyNumberIncrement + "</LAST>"));
                }
                // Other NTWK records are not relayed.
                return;
            }
            if (record.StartsWith("<BOR><MESG>"))
            {
                string to = Field(record, "TO");
                string sender = Field(record, "FROM");
                // Shown only when it comes from another station and is addressed to ALL, to this
                // station's name or to this machine's name.
                if (sender != stationName && (to == "ALL" || to == stationName || to == Dns.GetHostName()))
                {
                    NewMessage?.Invoke(NetworkLogging.Unescape(Field(record, "MSGTXT")), to, sender);
                }
            }
            else if (record.StartsWith("<BOR><STATUS>"))
            {
                ApplyStatus(record);
                // The first STATUS names the link's station, and the server then sends that
                // station every other station's band and mode; later STATUS records only update
                // the list.
                if (isServer && from != null && from.Station.Length == 0)
                {
                    // A station that has just joined learns the others' bands.
                    from.Station = Field(record, "STATION");
                    foreach (VariablesNetworkList station in NetworkList.Networklist.ToArray())
                    {
                        if (station.fldStationName != from.Station) from.Send(StatusRecord(station.fldStationName, station.fldBand, station.fldMode));
                    }
                }
            }
            else if (record.StartsWith("<BOR><DXSPOT>"))
            {
                NewDXSpot?.Invoke(NetworkLogging.Unescape(Field(record, "DXSPOT")));
            }
            else
            {
                // Records of other kinds are dropped and not relayed.
                return;
            }
            // The server passes MESG, STATUS and DXSPOT on to every client except the sender; with
            // from null, all of them get it.
            if (isServer) SendToClients(record, from);
        }

        /// <summary>An empty band: the station left. Warns when another station is on this band.</summary>
        private void ApplyStatus(string record)
        {
            string station = Field(record, "STATION");
            string band = Field(record, "BAND");
            // Stations are matched by name; an empty band removes the entry, and when there is
            // none the Remove call finds nothing.
            VariablesNetworkList entry = NetworkList.Networklist.Find(x => x.fldStationName == station);
            if (band.Length == 0)
            {
                NetworkList.Networklist.Remove(entry);
            }
            else
            {
                if (entry == null)
                {
                    entry = new VariablesNetworkList { fldStationName = station };
                    NetworkList.Networklist.Add(entry);
                }
                entry.fldBand = band;
                entry.fldMode = Field(record, "MODE");
                // With this station on band "20", a STATUS putting OP2 on "20" raises
                // NewBandOverlap("OP2").
                if (station != stationName && band == Variables.currentBand)
                {
                    NewBandOverlap?.Invoke(station);
                }
            }
            // Raised on every status, whether or not anything changed.
            StationsChanged?.Invoke();
        }

        private void SendToClients(string record, Connection except)
        {
            Connection[] all;
            lock (clients) all = clients.ToArray();
            foreach (Connection c in all)
            {
                if (c != except) c.Send(record);
            }
        }

        private void Post(MethodInvoker action)
        {
            try
            {
                // Calls after the handle is gone throw and are swallowed.
                uiThread.BeginInvoke(action);
            }
            catch
            {
                // The program is closing.
            }
        }

        private static string StatusRecord(string station, string band, string mode)
        {
            return "<BOR><STATUS><STATION>" + station + "</STATION><BAND>" + band + "</BAND><MODE>" + mode + "</MODE>" + EOR;
        }

        private static string Transaction(string transaction, string data)
        {
            // FROM carries the machine's host name, not the station name.
            return "<BOR><NTWK><FROM>" + Dns.GetHostName() + "</FROM><TRANSACTION>" + transaction + "</TRANSACTION><XMLDATA>" + data + "</XMLDATA>" + EOR;
        }

        private static string Field(string record, string name)
        {
            return StringFunctions.ParseFieldInXMLRecord(record, name);
        }
    }
}
