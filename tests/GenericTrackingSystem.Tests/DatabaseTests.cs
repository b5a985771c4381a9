/*
 * Checks that TrackingSystemDatabase.EnsureCreated builds a SQLite file in the test's own
 * DataDirectory that the TrackingSystem EF model can query on every DbSet. It also checks that
 * foreign keys are enforced, that SqlRepoUnitOfWork can insert, read, update and delete a program
 * with its system, and that an existing file is left byte for byte as it was. FreshDatabase's
 * constructor sets a new DataDirectory for every test, so each test starts with no database. Open
 * reads the file through plain ADO.NET, using the same connection string as the model.
 */
using System;
using System.Configuration;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using QuareRio.Repository.Domain;
using Xunit;

namespace GenericTrackingSystem.Tests
{
    /// <summary>The shipped schema (TrackingSystemDatabase.EnsureCreated) under the EF model of TrackingSystem.</summary>
    [Collection("Database")]
    public class DatabaseTests : FreshDatabase
    {
        /// <summary>
        /// Where the tests expect the database file inside this test's DataDirectory: one test
        /// asserts EnsureCreated made it, another compares its bytes before and after.
        /// </summary>
        private string DatabaseFile => Path.Combine(DataDirectory, "TrackingSystem.db");

        private static SQLiteConnection Open()
        {
            var connection = new SQLiteConnection(ConfigurationManager.ConnectionStrings["TrackingSystem"].ConnectionString);
            connection.Open();
            return connection;
        }

        [Fact]
        public void ANewDatabaseAnswersAQueryOnEveryDbSet()
        {
            TrackingSystemDatabase.EnsureCreated();

            Assert.True(File.Exists(DatabaseFile));
            using (var context = new TrackingSystem())
            {
                var sets = typeof(TrackingSystem).GetProperties()
                    .Where(p => p.PropertyType.IsGenericType && p.PropertyType.GetGenericTypeDefinition() == typeof(DbSet<>)).ToList();
                // Guards the loop below: if reflection found no sets, it would pass without
                // testing anything.
                Assert.True(sets.Count > 100);
                foreach (var set in sets)
                {
                    // Selects every mapped column of the set's table, so a column the schema lacks fails here.
                    var query = (IQueryable<object>)set.GetValue(context);
                    // Take(1).ToList runs the query; an empty table still passes, but a missing
                    // table or column throws.
                    query.Take(1).ToList();
                }
                // Shows that EnsureCreated also seeded rows, not only the schema.
                Assert.Contains(context.PersonProgramPrivileges, p => p.ShortName == "System Admin");
            }
            // SQLite leaves foreign_keys off on each new connection unless told otherwise, so 1
            // here means the connection string turns it on.
            using (var connection = Open())
            using (var foreignKeys = new SQLiteCommand("PRAGMA foreign_keys", connection))
            {
                // "foreign keys=true" of the connection string holds on Debian's libsqlite3 too.
                Assert.Equal(1L, foreignKeys.ExecuteScalar());
            }
        }

        [Fact]
        public void RepositoryInsertsReadsUpdatesAndDeletesAnEntityWithAForeignKey()
        {
            TrackingSystemDatabase.EnsureCreated();
            int programId, systemId;
            // The program refers to the system through its navigation property, not an id, so
            // SaveChanges must insert the system first and fill in the program's foreign key.
            using (var unitOfWork = new SqlRepoUnitOfWork(new TrackingSystem()))
            {
                var system = unitOfWork.GetRepository<ZENDALIXSystem>().Insert(new ZENDALIXSystem { ShortName = "S", Description = "System", Active = true, CreatedDateTime = DateTime.Now, LastUpdatedDateTime = DateTime.Now });
                var program = unitOfWork.GetRepository<ZENDALIXProgram>().Insert(new ZENDALIXProgram { ZENDALIXSystem = system, ShortName = "P", Description = "Program", Active = true, CreatedDateTime = DateTime.Now, LastUpdatedDateTime = DateTime.Now });
                unitOfWork.SaveChanges();
                // The key is read after SaveChanges has filled it in; each later block uses a new
                // context, so it reads the database rather than a cached entity.
                programId = program.ZENDALIXProgramId;
            }
            using (var unitOfWork = new SqlRepoUnitOfWork(new TrackingSystem()))
            {
                var programs = unitOfWork.GetRepository<ZENDALIXProgram>();
                // The include expression loads ZENDALIXSystem with the program, so the system's
                // ShortName can be checked.
                var program = programs.Get(p => p.ZENDALIXProgramId == programId, null, null, false, p => p.ZENDALIXSystem).Single();
                Assert.Equal("S", program.ZENDALIXSystem.ShortName);

                program.ShortName = "P2";
                programs.Update(program);
                unitOfWork.SaveChanges();
                // This read goes through a separate context, so it sees the stored row rather than
                // the tracked entity.
                Assert.Equal("P2", new TrackingSystem().ZENDALIXProgram.Single(p => p.ZENDALIXProgramId == programId).ShortName);
                systemId = program.ZENDALIXSystemId;
            }
            using (var unitOfWork = new SqlRepoUnitOfWork(new TrackingSystem()))
            {
                // The database's foreign key holds: the system cannot go while its program is there.
                unitOfWork.GetRepository<ZENDALIXSystem>().Delete(systemId);
                // ThrowsAny also accepts exceptions derived from DbUpdateException.
                Assert.ThrowsAny<DbUpdateException>(() => unitOfWork.SaveChanges());
            }
            using (var unitOfWork = new SqlRepoUnitOfWork(new TrackingSystem()))
            {
                // The program goes first; once it is gone, nothing refers to the system any more.
                unitOfWork.GetRepository<ZENDALIXProgram>().Delete(programId);
                unitOfWork.SaveChanges();
                Assert.Null(unitOfWork.GetRepository<ZENDALIXProgram>().GetById(programId));
            }
        }

        [Fact]
        public void ExistingDatabaseIsLeftAlone()
        {
            // Opening the connection creates the file, so the directory must exist first; the
            // Marker row makes the file's contents unique to this test.
            Directory.CreateDirectory(DataDirectory);
            using (var connection = Open())
            using (var command = new SQLiteCommand("CREATE TABLE Marker (Value TEXT); INSERT INTO Marker VALUES (@value)", connection))
            {
                command.Parameters.AddWithValue("@value", "kept");
                command.ExecuteNonQuery();
            }
            // Snapshot taken before EnsureCreated, so any write at all, even a schema or seed
            // change, would change the bytes.
            var before = File.ReadAllBytes(DatabaseFile);

            // Called twice, so a repeated call must also leave the file alone.
            TrackingSystemDatabase.EnsureCreated();
            TrackingSystemDatabase.EnsureCreated();

            Assert.Equal(before, File.ReadAllBytes(DatabaseFile));
            using (var connection = Open())
            using (var command = new SQLiteCommand("SELECT Value FROM Marker", connection))
            {
                // Besides the bytes, the marker row must still read back through a new connection.
                Assert.Equal("kept", command.ExecuteScalar());
            }
        }
    }
}
