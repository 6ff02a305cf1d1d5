/*
 * Tests the log file layer without a form. Each test points MainWorker.userPathFile at a new
 * LogData.mdb in its own temp folder. It writes with AddRecord and reads back into QSOList.QSOlist
 * with OpenLogFile or UpdateLogFile, checking keys and counters. Dispose closes the connection,
 * clears the list, restores the previous path and removes the folder.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;
using static ZalleDor.Tests.MainFormHarness;

namespace ZalleDor.Tests
{
    public sealed class LogStorageTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "logstore-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Field initializers run before the constructor body, so this keeps the path that was in
        /// use before the test replaced it.
        /// </summary>
        private readonly string savedPath = MainWorker.userPathFile;

        public LogStorageTests()
        {
            Directory.CreateDirectory(folder);
            MainWorker.userPathFile = Path.Combine(folder, "LogData.mdb");
            MainWorker.CreateNewAccessDatabase(MainWorker.userPathFile);
        }

        public void Dispose()
        {
            AccessDatabaseManager.CloseMDBConnection();
            QSOList.QSOlist.Clear();
            MainWorker.userPathFile = savedPath;
            Directory.Delete(folder, true);
        }

        [Fact]
        public void AddedRecordsAreReadBackWithEveryFieldInKeyOrder()
        {
            // Written first, so it is compared with the first record read back.
            VariablesQSORecord full = Full(1);
            MainWorker.AddRecord(full, 1);
            MainWorker.AddRecord(Contact("K1ABC", key: 7), 1);
            MainWorker.AddRecord(Contact("JA1ABC"), 0);

            MainWorker.OpenLogFile(MainWorker.userPathFile);

            // A rebuilt file numbers its records afresh: K1ABC's old key 7 is not kept.
            Assert.Equal(new[] { 1, 2, 3 }, QSOList.QSOlist.Select(q => q.fldPrimaryKey));
            AssertSameFields(full, QSOList.QSOlist[0]);
            // After three records, the count and both last-key counters all read 3.
            Assert.Equal(3, MainWorker.CCounter);
            Assert.Equal(3, MainWorker.LastLoadedPrimaryKey);
            Assert.Equal(3, MainWorker.LastLoadedPrimaryKeyNumberIncrement);
        }

        [Fact]
        public void UpdateLoadsOnlyRecordsAboveTheLastLoadedKey()
        {
            MainWorker.AddRecord(Contact("DL1ABC"), 0);
            MainWorker.AddRecord(Contact("F5ABC"), 0);
            MainWorker.OpenLogFile(MainWorker.userPathFile);
            // Another station saves G4ABC; this one saves the I2ABC it listed as key 3 (the file's 4).
            MainWorker.AddRecord(Contact("G4ABC"), 0);
            QSOList.QSOlist.Add(Contact("I2ABC", key: 3));
            MainWorker.AddRecord(Contact("I2ABC"), 0);
            // The file gives the last contact key 4, found by its call, date and time.
            Assert.Equal(4, MainWorker.DetermineLastIndexNumberEntered(MainWorker.userPathFile, "I2ABC", "2024/11/30", "12:00"));

            MainWorker.UpdateLogFile(MainWorker.userPathFile);

            // Only keys above the last loaded key of 2 are read. Even so, the list ends with
            // exactly the file's four records in key order, with no second entry for the contact
            // added locally.
            Assert.Equal(new[] { "DL1ABC", "F5ABC", "G4ABC", "I2ABC" }, QSOList.QSOlist.Select(q => q.fldCall));
            Assert.Equal(new[] { 1, 2, 3, 4 }, QSOList.QSOlist.Select(q => q.fldPrimaryKey));
            Assert.Equal(4, MainWorker.CCounter);
            Assert.Equal(4, MainWorker.LastLoadedPrimaryKey);
        }

        [Fact]
        public void MissingFileGivesAnEmptyList()
        {
            string missing = Path.Combine(folder, "Missing.mdb");
            QSOList.QSOlist.Add(Contact("DL1ABC", key: 1));

            // A missing path empties the list and zeroes both counters, and the file is not
            // created.
            MainWorker.OpenLogFile(missing);

            Assert.Empty(QSOList.QSOlist);
            Assert.Equal(0, MainWorker.CCounter);
            Assert.Equal(0, MainWorker.LastLoadedPrimaryKey);
            Assert.False(File.Exists(missing));
        }
    }
}
