namespace ZalleDor
{
    public class clsTelnet
    {
        public delegate void UpdateLogCallback(string line);

        public void Subscribe(UpdateLogCallback callback)
        {
        }

        public void LoadSettings()
        {
        }

        public void SaveSettings()
        {
        }

        public void OpenTelnet()
        {
        }

        public void CloseTelnet()
        {
        }

        public bool TelnetEnabled()
        {
            return false;
        }

        public int TelnetDXDataSource()
        {
            return 0;
        }

        public bool TelnetKeepAliveEnabled()
        {
            return false;
        }

        public void ResetKeepAliveCounter()
        {
        }

        public void IncrementKeepAliveCounter()
        {
        }

        public bool DisplayAF() { return true; }
        public bool DisplayAS() { return true; }
        public bool DisplayEU() { return true; }
        public bool DisplayNA() { return true; }
        public bool DisplayOC() { return true; }
        public bool DisplaySA() { return true; }

        public bool PlayDXSpeak() { return false; }
        public bool PlayDXAudio() { return false; }
        public bool PlayNeededSpotAudio() { return false; }

        public void ShowDXSpottingForm()
        {
        }

        public void StartDXSpottingFormInvisibly()
        {
        }
    }
}
