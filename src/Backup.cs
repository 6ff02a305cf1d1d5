namespace ZalleDor
{
    static class Backup
    {
        public static bool needToBackup;

        public static void LoadSettings()
        {
        }

        public static void SaveSettings()
        {
        }

        public static void StartBackupTimer()
        {
        }

        public static void StopBackupTimer()
        {
        }

        public static void PrimaryBackup()
        {
        }

        public static void BackupOnClose()
        {
        }
    }
}
