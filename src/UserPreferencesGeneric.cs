using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace ZalleDor
{
    /// <summary>Key/value pairs as XML: &lt;Settings&gt;&lt;Setting Key=".." Value=".." /&gt;...</summary>
    public class UserPreferencesGeneric
    {
        private readonly Dictionary<string, string> preferences = new Dictionary<string, string>();

        public void UpdateUserPreferences(string key, string value)
        {
            // A null value is kept as "", since saving writes every value as an XML attribute,
            // which cannot be null.
            preferences[key] = value ?? "";
        }

        public string GetUserPerferences(string key, string defaultValue)
        {
            string value;
            return preferences.TryGetValue(key, out value) ? value : defaultValue;
        }

        /// <summary>A missing file leaves the preferences as they are.</summary>
        public void LoadSettingsFile(string path)
        {
            if (!File.Exists(path)) return;
            foreach (XElement setting in XDocument.Load(path).Root.Elements("Setting"))
            {
                // Loading adds to and overwrites what is in memory and never removes; of duplicate
                // keys in the file the last wins.
                preferences[(string)setting.Attribute("Key")] = (string)setting.Attribute("Value");
            }
        }

        public void SaveSettingsFile(string path)
        {
            new XDocument(new XElement("Settings", preferences.Select(p => new XElement("Setting", new XAttribute("Key", p.Key), new XAttribute("Value", p.Value))))).Save(path);
        }
    }
}
