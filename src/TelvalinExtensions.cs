using System;
using System.Windows.Forms;

namespace ZalleDor
{
    /// <summary>The extension windows' menu items (gray line map, Juliet, acknowledgements).</summary>
    static class TelvalinExtensions
    {
        private static readonly (string Name, string Text, Action<Form1> Open)[] Items =
        {
            ("grayLineMapToolStripMenuItem", "Gray L&ine Map", f => new SolarTerminatorForm(f)),
            ("askJulietChatbotToolStripMenuItem", "Ask &Juliet (Chatbot)", f => new Juliet(f)),
            ("thirdPartyAcknowledgementsToolStripMenuItem", "&Third-Party Acknowledgements", f => new ThirdPartyAcknowledgementsForm(f)),
        };

        /// <summary>Adds, after a separator, each item the menu lacks (by Name): a designer's item is not doubled.</summary>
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
