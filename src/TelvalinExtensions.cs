using System;
using System.Windows.Forms;

namespace ZalleDor
{
    /// <summary>
    /// The menu items of the extension windows (gray line map, Juliet, acknowledgements).
    /// </summary>
    static class TelvalinExtensions
    {
        private static readonly (string Name, string Text, Action<Form1> Open)[] Items =
        {
            ("grayLineMapToolStripMenuItem", "Gray L&ine Map", f => new SolarTerminatorForm(f)),
            ("askJulietChatbotToolStripMenuItem", "Ask &Juliet (Chatbot)", f => new Juliet(f)),
            ("thirdPartyAcknowledgementsToolStripMenuItem", "&Third-Party Acknowledgements", f => new ThirdPartyAcknowledgementsForm(f)),
        };

        /// <summary>
        /// Appends to the menu each extension item it does not already hold (by Name), after a
        /// separator, so an item the designer placed is never doubled.
        /// </summary>
        public static void AppendMenuItems(ToolStripMenuItem menu)
        {
            foreach (var item in Items)
            {
                if (menu.DropDownItems.ContainsKey(item.Name)) continue;
                ToolStripMenuItem added = new ToolStripMenuItem(item.Text) { Name = item.Name };
                added.Click += (s, e) => item.Open((Form1)menu.Owner.FindForm());
                menu.DropDownItems.Add(new ToolStripSeparator());
                menu.DropDownItems.Add(added);
            }
        }
    }
}
