using System.Windows.Forms;

namespace ZalleDor
{
    static class N3FJPAPIClient
    {
        public static void LoadSettings()
        {
        }

        public static void SaveSettings()
        {
        }

        public static void AddDirect(string all)
        {
        }

        public static void CheckMasterFileForEntity(string entity, Label dialogue, string field)
        {
        }

        public static void CloseClient()
        {
        }
    }
}
