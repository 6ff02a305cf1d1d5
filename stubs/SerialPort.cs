// Stand-in for System.IO.Ports.SerialPort (Mono's cannot open a pty): opens PortName as a file (a
// socat pty stands for the device), reads it on a background thread, and appends each DTR/RTS change
// with its time in ms to PortName.lines. Only the members CW, Winkey, RigInterface, PhoneWaves call.
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;

namespace System.IO.Ports
{
    public enum SerialData
    {
        Chars = 1
    }

    public class SerialDataReceivedEventArgs : EventArgs
    {
        public SerialData EventType
        {
            // In this stub EventType is always Chars; the System.IO.Ports class can also report
            // Eof.
            get { return SerialData.Chars; }
        }
    }

    public delegate void SerialDataReceivedEventHandler(object sender, SerialDataReceivedEventArgs e);

    public class SerialPort : IDisposable
    {
        private static readonly Stopwatch clock = Stopwatch.StartNew();
        private FileStream reader;
        private FileStream writer;
        private readonly Queue<byte> received = new Queue<byte>();
        private bool dtr;
        private bool rts;

        public string PortName = "";
        /// <summary>
        /// Only stored in this stub and never applied, whereas the library class sets the device's
        /// line speed.
        /// </summary>
        public int BaudRate = 9600;
        public int ReadTimeout = -1;
        public event SerialDataReceivedEventHandler DataReceived;

        public bool IsOpen
        {
            get { return writer != null; }
        }

        public bool DtrEnable
        {
            get { return dtr; }
            set { if (value != dtr) { dtr = value; TraceLine("DTR", value); } }
        }

        public bool RtsEnable
        {
            get { return rts; }
            set { if (value != rts) { rts = value; TraceLine("RTS", value); } }
        }

        public int BytesToRead
        {
            get { lock (received) return received.Count; }
        }

        public void Open()
        {
            // This stub has no check for a port that is already open, where the library class
            // throws InvalidOperationException.
            if (!File.Exists(PortName)) throw new IOException("The port '" + PortName + "' does not exist.");
            writer = new FileStream(PortName, FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1);
            reader = new FileStream(PortName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1);
            FileStream stream = reader;
            new Thread(() => ReadLoop(stream)) { IsBackground = true }.Start();
        }

        public void Close()
        {
            if (writer == null) return;
            DtrEnable = false;
            RtsEnable = false;
            writer.Dispose();
            reader.Dispose();
            writer = null;
            reader = null;
        }

        public void Dispose()
        {
            Close();
        }

        public void Write(string text)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(text);
            Write(bytes, 0, bytes.Length);
        }

        public void Write(byte[] buffer, int offset, int count)
        {
            if (writer == null) throw new InvalidOperationException("The port is closed.");
            writer.Write(buffer, offset, count);
            writer.Flush();
        }

        /// <summary>Waits up to ReadTimeout for at least one byte.</summary>
        public int Read(byte[] buffer, int offset, int count)
        {
            // This stub does not check IsOpen here or in ReadExisting, unlike the library class,
            // which throws InvalidOperationException on a closed port.
            WaitForData();
            int n = 0;
            lock (received)
            {
                while (n < count && received.Count > 0)
                {
                    buffer[offset + n++] = received.Dequeue();
                }
            }
            return n;
        }

        public string ReadExisting()
        {
            lock (received)
            {
                string text = Encoding.ASCII.GetString(received.ToArray());
                received.Clear();
                return text;
            }
        }

        public void DiscardInBuffer()
        {
            lock (received) received.Clear();
        }

        private void WaitForData()
        {
            Stopwatch waited = Stopwatch.StartNew();
            while (BytesToRead == 0)
            {
                if (ReadTimeout >= 0 && waited.ElapsedMilliseconds > ReadTimeout) throw new TimeoutException();
                Thread.Sleep(2);
            }
        }

        private void ReadLoop(FileStream stream)
        {
            byte[] buffer = new byte[256];
            try
            {
                int n;
                while ((n = stream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    lock (received)
                    {
                        for (int i = 0; i < n; i++) received.Enqueue(buffer[i]);
                    }
                    SerialDataReceivedEventHandler handler = DataReceived;
                    if (handler != null) handler(this, new SerialDataReceivedEventArgs());
                }
            }
            catch (IOException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
        }

        private void TraceLine(string line, bool on)
        {
            // Shared, so a reader that has the trace open does not stop the keying.
            using (StreamWriter trace = new StreamWriter(new FileStream(PortName + ".lines", FileMode.Append, FileAccess.Write, FileShare.ReadWrite)))
            {
                trace.Write(clock.ElapsedMilliseconds + " " + line + " " + (on ? "1" : "0") + "\n");
            }
        }
    }
}
