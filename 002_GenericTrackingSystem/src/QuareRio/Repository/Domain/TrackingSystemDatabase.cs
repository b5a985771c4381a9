using System;
using System.Configuration;
using System.Data.SQLite;
using System.IO;

namespace QuareRio.Repository.Domain
{
    /// <summary>
    /// Creates the SQLite database of the TrackingSystem context when its file is new. The EF6 SQLite provider can neither
    /// create a database nor run migrations, so the schema ships as one SQL script (Schema/TrackingSystem.sql, embedded in
    /// this assembly), read by the site and the tests alike.
    /// </summary>
    public static class TrackingSystemDatabase
    {
        private const string SchemaResource = "GenericTrackingSystem.Schema.TrackingSystem.sql";
        private const string DataDirectoryMacro = "|DataDirectory|";

        /// <summary>
        /// Switches foreign keys on for every connection whose string says "foreign keys=true". System.Data.SQLite 2.0.4
        /// assumes its own native build, which starts with them on, and so never sends the PRAGMA for true; Debian's
        /// libsqlite3 starts with them off.
        /// </summary>
        static TrackingSystemDatabase()
        {
            SQLiteConnection.Changed += (sender, e) =>
            {
                if (e.EventType == SQLiteConnectionEventType.Opened && sender is SQLiteConnection connection
                    && new SQLiteConnectionStringBuilder(connection.ConnectionString).ForeignKeys)
                {
                    using (var command = new SQLiteCommand("PRAGMA foreign_keys=ON", connection))
                    {
                        command.ExecuteNonQuery();
                    }
                }
            };
        }

        /// <summary>
        /// Applies the schema to the database of the config file's connection string named TrackingSystem.
        /// </summary>
        public static void EnsureCreated()
        {
            EnsureCreated(ConfigurationManager.ConnectionStrings["TrackingSystem"].ConnectionString);
        }

        /// <summary>
        /// Registers the SQL functions the EF6 provider needs (and, on first use of this class, the foreign keys switch), then,
        /// if the data source file does not exist, creates it (and its folder) and runs the schema script in one transaction.
        /// An existing file is left as it is. Call it before the first connection opens.
        /// </summary>
        public static void EnsureCreated(string connectionString)
        {
            SqliteFunctions.Register();

            var file = DatabaseFile(connectionString);
            if (File.Exists(file))
            {
                return;
            }
            Directory.CreateDirectory(Path.GetDirectoryName(file));

            string schema;
            using (var stream = typeof(TrackingSystemDatabase).Assembly.GetManifestResourceStream(SchemaResource))
            using (var reader = new StreamReader(stream))
            {
                schema = reader.ReadToEnd();
            }

            // One transaction written into the script: System.Data.SQLite 2.0.4 throws on a script of comments only when the
            // command has a SQLiteTransaction. A failing statement leaves the transaction open, and closing rolls it back.
            using (var connection = new SQLiteConnection(connectionString))
            using (var command = new SQLiteCommand("BEGIN;\n" + schema + "\nCOMMIT;", connection))
            {
                connection.Open();
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// The full path of the connection string's data source, with |DataDirectory| expanded as System.Data.SQLite does:
        /// the AppDomain's DataDirectory (App_Data under ASP.NET), else the application base folder.
        /// </summary>
        private static string DatabaseFile(string connectionString)
        {
            var dataSource = new SQLiteConnectionStringBuilder(connectionString).DataSource;
            if (dataSource.StartsWith(DataDirectoryMacro, StringComparison.OrdinalIgnoreCase))
            {
                var dataDirectory = AppDomain.CurrentDomain.GetData("DataDirectory") as string;
                if (string.IsNullOrEmpty(dataDirectory))
                {
                    dataDirectory = AppDomain.CurrentDomain.BaseDirectory;
                }
                dataSource = Path.Combine(dataDirectory, dataSource.Substring(DataDirectoryMacro.Length).TrimStart('/', '\\'));
            }
            return Path.GetFullPath(dataSource);
        }
    }
}
