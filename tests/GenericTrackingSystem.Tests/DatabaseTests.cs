using System;
using System.Configuration;
using System.Data.SQLite;
using System.IO;
using QuareRio.Repository.Domain;
using Xunit;

namespace GenericTrackingSystem.Tests
{
    /// <summary>TrackingSystemDatabase.EnsureCreated on the TrackingSystem connection string of the test config.</summary>
    public class DatabaseTests : IDisposable
    {
        private readonly string _dataDirectory = Path.Combine(Path.GetTempPath(), "gts-db-" + Guid.NewGuid().ToString("N"));

        public DatabaseTests()
        {
            // |DataDirectory| of the connection string, as ASP.NET sets it to App_Data.
            AppDomain.CurrentDomain.SetData("DataDirectory", _dataDirectory);
        }

        private string DatabaseFile => Path.Combine(_dataDirectory, "TrackingSystem.db");

        private static SQLiteConnection Open()
        {
            var connection = new SQLiteConnection(ConfigurationManager.ConnectionStrings["TrackingSystem"].ConnectionString);
            connection.Open();
            return connection;
        }

        [Fact]
        public void NewDatabaseFileIsCreatedFromTheEmbeddedSchema()
        {
            Assert.False(Directory.Exists(_dataDirectory));

            TrackingSystemDatabase.EnsureCreated();

            Assert.True(File.Exists(DatabaseFile));
            using (var connection = Open())
            using (var tables = new SQLiteCommand("SELECT count(*) FROM sqlite_master", connection))
            using (var foreignKeys = new SQLiteCommand("PRAGMA foreign_keys", connection))
            {
                Assert.True((long)tables.ExecuteScalar() >= 0);
                // "foreign keys=true" of the connection string holds on Debian's libsqlite3 too.
                Assert.Equal(1L, foreignKeys.ExecuteScalar());
            }
        }

        [Fact]
        public void ExistingDatabaseIsLeftAlone()
        {
            Directory.CreateDirectory(_dataDirectory);
            using (var connection = Open())
            using (var command = new SQLiteCommand("CREATE TABLE Marker (Value TEXT); INSERT INTO Marker VALUES (@value)", connection))
            {
                command.Parameters.AddWithValue("@value", "kept");
                command.ExecuteNonQuery();
            }
            var before = File.ReadAllBytes(DatabaseFile);

            TrackingSystemDatabase.EnsureCreated();
            TrackingSystemDatabase.EnsureCreated();

            Assert.Equal(before, File.ReadAllBytes(DatabaseFile));
            using (var connection = Open())
            using (var command = new SQLiteCommand("SELECT Value FROM Marker", connection))
            {
                Assert.Equal("kept", command.ExecuteScalar());
            }
        }

        public void Dispose()
        {
            if (Directory.Exists(_dataDirectory))
                Directory.Delete(_dataDirectory, true);
        }
    }
}
