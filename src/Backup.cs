using System;
using System.IO;
using System.Windows.Forms;

namespace ZalleDor
{
    /// <summary>A timer copies the log to "&lt;log name&gt;_backup.mdb" every few minutes when changed
    /// (needToBackup, or written since), and on close. PrimaryBackup, before a job that removes
    /// records, keeps its own copy named with the time.</summary>
    static class Backup
    {
        public static bool needToBackup;
        public static string BackupFolder = "";
        public static int BackupMinutes = 5;
        public static string LastBackupFile = "";

        private static Timer backupTimer;
        private static DateTime lastBackupUtc = DateTime.MinValue;

        public static void LoadSettings()
        {
            BackupFolder = MainWorker.Settings.GetUserPerferences("BackupFolder", MainWorker.userPathSettings + "\\Backup");
            BackupMinutes = MainWorker.ReadInt(MainWorker.Settings, "BackupMinutes", 5);
        }

        public static void SaveSettings()
        {
            MainWorker.Settings.UpdateUserPreferences("BackupFolder", BackupFolder);
            MainWorker.Settings.UpdateUserPreferences("BackupMinutes", BackupMinutes.ToString());
        }

        /// <summary>Restarts it after the interval changed.</summary>
        public static void StartBackupTimer()
        {
            StopBackupTimer();
            backupTimer = new Timer();
            backupTimer.Interval = Math.Max(1, BackupMinutes) * 60000;
            backupTimer.Tick += (s, e) => BackupIfChanged();
            backupTimer.Start();
        }

        public static void StopBackupTimer()
        {
            if (backupTimer != null)
            {
                backupTimer.Dispose();
                backupTimer = null;
            }
        }

        /// <summary>Named with the time; later backups do not replace it.</summary>
        public static void PrimaryBackup()
        {
            CopyLog(Path.GetFileNameWithoutExtension(MainWorker.userPathFile) + "_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".mdb");
        }

        public static void BackupOnClose()
        {
            BackupIfChanged();
        }

        /// <summary>When the log changed since the last copy, or this log has no backup yet.</summary>
        internal static void BackupIfChanged()
        {
            if (!ApplicationPath.FileExists(MainWorker.userPathFile))
            {
                return;
            }
            string name = Path.GetFileNameWithoutExtension(MainWorker.userPathFile) + "_backup.mdb";
            if (needToBackup || File.GetLastWriteTimeUtc(MainWorker.userPathFile) >= lastBackupUtc || !File.Exists(BackupFolder + "\\" + name))
            {
                needToBackup = false;
                lastBackupUtc = DateTime.UtcNow;
                CopyLog(name);
            }
        }

        private static void CopyLog(string name)
        {
            Directory.CreateDirectory(BackupFolder);
            LastBackupFile = BackupFolder + "\\" + name;
            ApplicationPath.CopyFile(MainWorker.userPathFile, LastBackupFile);
        }
    }
}
