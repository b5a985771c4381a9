/*
 * Migration that detaches the audit tables from the people, application and program tables by
 * dropping the foreign keys and the indexes on those columns, so audit rows may keep ids that
 * match no row; Down restores indexes before keys.
 */
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Builders;
using System.Data.Entity.Infrastructure.Annotations;
using System.Data.Entity.Migrations.Model;

namespace GenericTrackingSystem.Migrations
{
    public partial class RemoveForeignkeyAuditTables : DbMigration
    {
        public override void Up()
        {
            // The columns themselves and their data stay in place; only the constraints and
            // indexes are removed.
            DropForeignKey("dbo.AuditLogs", "ZENDALIXApplicationId", "dbo.ZENDALIXApplication");
            DropForeignKey("dbo.AuditLogs", "PeopleId", "dbo.People");
            DropForeignKey("dbo.AuditLogs", "ZENDALIXProgramId", "dbo.ZENDALIXProgram");
            DropForeignKey("dbo.AuditLogEmailValues", "PeopleId", "dbo.People");
            DropIndex("dbo.AuditLogEmailValues", new[] { "PeopleId" });
            DropIndex("dbo.AuditLogs", new[] { "PeopleId" });
            DropIndex("dbo.AuditLogs", new[] { "ZENDALIXApplicationId" });
            DropIndex("dbo.AuditLogs", new[] { "ZENDALIXProgramId" });
        }
        
        public override void Down()
        {
            // Indexes are recreated before the keys; adding a key fails if any audit row now
            // refers to an id missing from its target table.
            CreateIndex("dbo.AuditLogs", "ZENDALIXProgramId");
            CreateIndex("dbo.AuditLogs", "ZENDALIXApplicationId");
            CreateIndex("dbo.AuditLogs", "PeopleId");
            CreateIndex("dbo.AuditLogEmailValues", "PeopleId");
            AddForeignKey("dbo.AuditLogEmailValues", "PeopleId", "dbo.People", "PeopleId");
            AddForeignKey("dbo.AuditLogs", "ZENDALIXProgramId", "dbo.ZENDALIXProgram", "ZENDALIXProgramId");
            AddForeignKey("dbo.AuditLogs", "PeopleId", "dbo.People", "PeopleId");
            AddForeignKey("dbo.AuditLogs", "ZENDALIXApplicationId", "dbo.ZENDALIXApplication", "ZENDALIXApplicationId");
        }
    }
}
