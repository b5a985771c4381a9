/*
 * Tests GSXProgramService directly against the tracking database rather than over HTTP. Each test
 * saves its rows with the inherited Arrange, using NewSystem and NewProgram, and then calls a
 * service built by NewService. The stored result is checked through another new TrackingSystem
 * context. Reading through fresh contexts means the checks see what is in the database, not
 * entities that a context still tracks.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using AutoMapper;
using GenericTrackingSystem.DependencyResolution;
using GenericTrackingSystem.Repository.Model;
using GenericTrackingSystem.Services;
using QuareRio.Repository.Domain;
using Xunit;

namespace GenericTrackingSystem.Tests
{
    /// <summary>
    /// The rules of GSXProgramService: the hard delete of a program with its dependent rows, the soft delete, the
    /// system check of SaveProgram and the program admin rule. Each test has a fresh database.
    /// </summary>
    [Collection("Database")]
    public class ProgramServiceTests : FreshDatabase
    {

        public ProgramServiceTests()
        {
            // Creates the tables before any test arranges rows.
            TrackingSystemDatabase.EnsureCreated();
        }

        /// <summary>A service over a new context, so it reads what was saved before; its unit of work is disposed with the test.</summary>
        private GSXProgramService NewService()
        {
            var unitOfWork = new SqlRepoUnitOfWork(new TrackingSystem());
            Disposables.Add(unitOfWork);
            return new GSXProgramService(unitOfWork, Mapper.Value);
        }


        /// <summary>The program with a section placing the prop, a person program of the Global profile and an application with a value of the prop.</summary>
        private static object[] ProgramRows(ZENDALIXProgram program, Prop prop)
        {
            // The section and the application are not returned on their own. They are reached
            // through PropFormat.Section and PropValue.ZENDALIXApplication of the returned rows.
            var section = new Section { ZENDALIXProgram = program, ShortName = "Section", Description = "Section", CreatedDateTime = DateTime.Now, LastUpdatedDateTime = DateTime.Now };
            var application = new ZENDALIXApplication { ZENDALIXProgram = program, ShortName = "App", Description = "App", CreatedDateTime = DateTime.Now, LastUpdatedDateTime = DateTime.Now };
            return new object[]
            {
                new PropFormat { Section = section, Prop = prop, ShortName = "Format", CreatedDateTime = DateTime.Now, LastUpdatedDateTime = DateTime.Now },
                new PersonProgram { PersonProfileId = 17, ZENDALIXProgram = program, Active = true, CreatedDateTime = DateTime.Now, LastUpdatedDateTime = DateTime.Now },
                new PropValue { ZENDALIXApplication = application, Prop = prop, DBValue = "value", CreatedDateTime = DateTime.Now, LastUpdatedDateTime = DateTime.Now },
            };
        }

        [Fact]
        public void AHardDeleteRemovesTheProgramAndItsDependentRowsAndLeavesAnotherProgramsRowsAlone()
        {
            var system = NewSystem();
            var deleted = NewProgram(system, "Deleted");
            var kept = NewProgram(system, "Kept");
            var prop = new Prop { ShortName = "Field", Description = "Field", ElementTypeID = 2, DataTypeId = 1, CreatedDateTime = DateTime.Now, LastUpdatedDateTime = DateTime.Now };
            var person = new People { Username = "u", Email = "u@example.org", PersonProfileId = 17, CreatedDateTime = DateTime.Now, LastUpdatedDateTime = DateTime.Now };
            var auditLog = new AuditLog { AuditLogActionId = 2, Person = person, Program = deleted, TimeStamp = DateTime.Now };
            // Both programs get the same kind of row set, sharing one prop, and only the deleted
            // program has an audit log. This lets the checks tell the deleted program's rows apart
            // from the kept one's.
            Arrange(ProgramRows(deleted, prop).Concat(ProgramRows(kept, prop)).Concat(new object[] { auditLog }).ToArray());

            // A new Guid is passed as the second argument, and none of the checks below depend on
            // it.
            NewService().HardDeleteProgram(deleted.ZENDALIXProgramId, Guid.NewGuid());

            using (var context = new TrackingSystem())
            {
                // Every dependent table must list only the kept program's id. The hard delete
                // reaches sections, their prop formats, person programs, applications and their
                // prop values.
                Assert.Equal(new[] { kept.ZENDALIXProgramId }, context.ZENDALIXProgram.Select(p => p.ZENDALIXProgramId).ToArray());
                Assert.Equal(new[] { kept.ZENDALIXProgramId }, context.Sections.Select(s => s.ZENDALIXProgramId).ToArray());
                Assert.Equal(new[] { kept.ZENDALIXProgramId }, context.PropFormats.Select(f => f.Section.ZENDALIXProgramId).ToArray());
                Assert.Equal(new[] { kept.ZENDALIXProgramId }, context.PersonPrograms.Select(p => p.ZENDALIXProgramId).ToArray());
                Assert.Equal(new[] { kept.ZENDALIXProgramId }, context.ZENDALIXApplications.Select(a => a.ZENDALIXProgramId).ToArray());
                Assert.Equal(new[] { kept.ZENDALIXProgramId }, context.PropValues.Select(v => v.ZENDALIXApplication.ZENDALIXProgramId).ToArray());
                // The shared prop is not a dependent row of either program, so its single row
                // survives.
                Assert.Equal(1, context.Props.Count());
                // The audit log stays, without the program.
                Assert.Null(context.AuditLogs.Single(l => l.AuditLogId == auditLog.AuditLogId).ZENDALIXProgramId);
            }
        }

        [Fact]
        public void ASoftDeleteClearsActiveAndTheReadsStillReturnTheProgram()
        {
            var program = NewProgram(NewSystem(), "P");
            Arrange(program);

            // Delete is the soft delete, which only clears Active.
            NewService().Delete(program.ZENDALIXProgramId);

            var service = NewService();
            // GetProgramById and GetAllAsQueryable both return the inactive program, so neither
            // filters on Active and callers must check it themselves.
            Assert.False(service.GetProgramById(program.ZENDALIXProgramId).Active);
            Assert.False(Assert.Single(service.GetAllAsQueryable(), p => p.ZENDALIXProgramId == program.ZENDALIXProgramId).Active);
        }

        [Fact]
        public void SaveProgramRefusesAProgramWhoseSystemDoesNotExist()
        {
            var service = NewService();

            // System 999 is never arranged, so SaveProgram throws ArgumentException. GetAll then
            // shows that no program was written before the check.
            Assert.Throws<ArgumentException>(() => service.SaveProgram(new ZENDALIXProgramDTO { ZENDALIXSystemId = 999, ShortName = "P", Description = "P" }, 1));
            Assert.Empty(NewService().GetAll());
        }

        [Fact]
        public void TheSystemAdminProfileAdministersAProgramAndGlobalDoesNot()
        {
            var program = NewProgram(NewSystem(), "P");
            Arrange(program);

            var service = NewService();
            // Profile 1 counts as admin of a program that has no person program rows, while
            // profile 17 does not.
            Assert.True(service.IsProfileProgramAdmin(1, program.ZENDALIXProgramId));
            Assert.False(service.IsProfileProgramAdmin(17, program.ZENDALIXProgramId));
        }
    }
}
