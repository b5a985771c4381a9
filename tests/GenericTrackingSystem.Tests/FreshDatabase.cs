using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using AutoMapper;
using GenericTrackingSystem.DependencyResolution;
using QuareRio.Repository.Domain;
using Xunit;

namespace GenericTrackingSystem.Tests
{
    /// <summary>Tests that point |DataDirectory| at a database of their own run one after another.</summary>
    [CollectionDefinition("Database", DisableParallelization = true)]
    public class DatabaseCollection { }

    /// <summary>
    /// Base of the tests that use a database of their own: |DataDirectory| (as ASP.NET sets it to App_Data) points at a
    /// new folder, removed with what the test registered to dispose after each test. Subclasses join the "Database"
    /// collection.
    /// </summary>
    public abstract class FreshDatabase : IDisposable
    {
        // The mapper the site's container builds.
        protected static readonly Lazy<IMapper> Mapper = new Lazy<IMapper>(() => IoC.Initialize().GetInstance<IMapper>());

        protected readonly string DataDirectory = Path.Combine(Path.GetTempPath(), "gts-db-" + Guid.NewGuid().ToString("N"));

        protected readonly List<IDisposable> Disposables = new List<IDisposable>();

        protected FreshDatabase()
        {
            AppDomain.CurrentDomain.SetData("DataDirectory", DataDirectory);
        }

        /// <summary>Saves the entities, each with the new entities it refers to; they get their ids.</summary>
        protected static void Arrange(params object[] entities)
        {
            using (var context = new TrackingSystem())
            {
                foreach (var entity in entities)
                    context.Set(entity.GetType()).Add(entity);
                context.SaveChanges();
            }
        }

        protected static ZENDALIXSystem NewSystem()
        {
            return new ZENDALIXSystem { ShortName = "S", Description = "System", Active = true, CreatedDateTime = DateTime.Now, LastUpdatedDateTime = DateTime.Now };
        }

        protected static ZENDALIXProgram NewProgram(ZENDALIXSystem system, string name)
        {
            return new ZENDALIXProgram { ZENDALIXSystem = system, ShortName = name, Description = name, Active = true, CreatedDateTime = DateTime.Now, LastUpdatedDateTime = DateTime.Now };
        }

        public void Dispose()
        {
            Disposables.ForEach(d => d.Dispose());
            SQLiteConnection.ClearAllPools();
            if (Directory.Exists(DataDirectory))
                Directory.Delete(DataDirectory, true);
        }
    }
}
