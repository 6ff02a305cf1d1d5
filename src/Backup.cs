using System;
using System.IO;
using System.Windows.Forms;

namespace ZalleDor
{
    /// <summary>
    /// Copies of the log file in the backup folder: a timer copies the log to
    /// "&lt;log name&gt;_backup.mdb" every few minutes when it has changed (needToBackup, or the
    /// file written since the last copy), and again on close; PrimaryBackup, taken before a job
    /// that removes records, keeps a copy of its own named with the time.
    /// </summary>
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

        /// <summary>
        /// Starts (or restarts, after the interval changed) the timer of the periodic backup.
        /// </summary>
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

        /// <summary>
        /// A copy of the log taken now, named with the time, that later backups do not replace.
        /// </summary>
        public static void PrimaryBackup()
        {
            CopyLog(Path.GetFileNameWithoutExtension(MainWorker.userPathFile) + "_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".mdb");
        }

        public static void BackupOnClose()
        {
            BackupIfChanged();
        }

        /// <summary>
        /// The periodic backup: copies the log when it changed since the last copy, or when this
        /// log (another one opened or archived to) has no backup yet.
        /// </summary>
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
