/*
 * Checks that the SQLite table mapping for UserStats stores each property under its own column
 * name, keeps long and bool values intact, and that an Update queued through UnitOfWork reaches
 * the file once Commit runs. The result is read back with both a raw Microsoft.Data.Sqlite query
 * and a fresh SQLiteConnection.
 */
using System.IO;
using System.Linq;
using EVL.Models.DB;
using Melsatra.Data;
using SQLite4Unity3d;
using Xunit;

namespace EVL.Tests
{
    public class SaveStoreTests
    {
        [Fact]
        public void RowIsWrittenUnderItsColumnNamesAndAnUpdateThroughTheUnitOfWorkReachesTheFile()
        {
            string path = Path.Combine(Directory.CreateTempSubdirectory().FullName, "evl.db");
            var connection = new SQLiteConnection(path);
            connection.CreateTable<UserStats>();
            var stats = new UserStats { DecorationGemSpent = 7, HenchmanCoinProfit = 5000000000L, StarterPackBought = true, Tutorial = "A" };
            connection.Insert(stats);
            // The first insert into a new table gets the auto-increment key 1, which the raw query
            // below relies on.
            Assert.Equal(1, stats.UserStatsId);

            var unitOfWork = new UnitOfWork(connection);
            stats.DecorationGemSpent = 9;
            unitOfWork.Update(stats);
            unitOfWork.Commit();
            connection.Close();

            var reader = new Microsoft.Data.Sqlite.SqliteConnection("Data Source=" + path);
            reader.Open();
            var command = reader.CreateCommand();
            // The raw SQL uses column names rather than property names, so it only passes if the
            // mapping renames DecorationGemSpent and the key column.
            command.CommandText = "select decoration_gem_spend from user_stats where user_stats = 1";
            // Microsoft.Data.Sqlite returns SQLite integers as Int64, hence 9L and not 9.
            Assert.Equal(9L, command.ExecuteScalar());
            UserStats loaded = new SQLiteConnection(path).Table<UserStats>().Single();
            // 5000000000 is above the int range, so this proves HenchmanCoinProfit is stored as a
            // 64-bit value.
            Assert.Equal((9, 5000000000L, true, "A"), (loaded.DecorationGemSpent, loaded.HenchmanCoinProfit, loaded.StarterPackBought, loaded.Tutorial));
        }
    }
}
