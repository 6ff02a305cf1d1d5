using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ZalleDor
{
    static class N3FJPTCP
    {
        public static int SendKeypressValues;

        public static void LoadSettings()
        {
        }

        public static void SaveSettings()
        {
        }

        public static void Initialize(Form1 f, List<Control> controls, Label dialogue, RigInterface rig)
        {
        }

        public static void Open()
        {
        }

        public static void Close()
        {
        }

        public static void UpdateAllTextboxChanges(object sender, EventArgs e)
        {
        }

        public static void SendKeypress(string key, string modifiers)
        {
        }
    }
}
