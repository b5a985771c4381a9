/*
 * Migration that makes the three reference columns on dbo.AuditLogs required, indexes them and
 * ties them by foreign keys to the people, application and program tables; Down undoes each step
 * in reverse order.
 */
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Builders;
using System.Data.Entity.Infrastructure.Annotations;
using System.Data.Entity.Migrations.Model;

namespace GenericTrackingSystem.Migrations
{
    public partial class AuditLogUpdates : DbMigration
    {
        public override void Up()
        {
            // Making these columns non-nullable fails while any existing audit row holds null in
            // them, so such rows must be filled first.
            AlterColumn("dbo.AuditLogs", "PeopleId", c => c.Int(nullable: false));
            AlterColumn("dbo.AuditLogs", "ZENDALIXApplicationId", c => c.Int(nullable: false));
            AlterColumn("dbo.AuditLogs", "ZENDALIXProgramId", c => c.Int(nullable: false));
            CreateIndex("dbo.AuditLogs", "PeopleId");
            CreateIndex("dbo.AuditLogs", "ZENDALIXApplicationId");
            CreateIndex("dbo.AuditLogs", "ZENDALIXProgramId");
            // Keys are added only after the columns are non-null and indexed; each fails if an
            // audit row refers to an id missing from its target table.
            AddForeignKey("dbo.AuditLogs", "ZENDALIXApplicationId", "dbo.ZENDALIXApplication", "ZENDALIXApplicationId");
            AddForeignKey("dbo.AuditLogs", "PeopleId", "dbo.People", "PeopleId");
            AddForeignKey("dbo.AuditLogs", "ZENDALIXProgramId", "dbo.ZENDALIXProgram", "ZENDALIXProgramId");
        }
        
        public override void Down()
        {
            // Keys go first, then indexes, and the columns become nullable again only once nothing
            // depends on them.
            DropForeignKey("dbo.AuditLogs", "ZENDALIXProgramId", "dbo.ZENDALIXProgram");
            DropForeignKey("dbo.AuditLogs", "PeopleId", "dbo.People");
            DropForeignKey("dbo.AuditLogs", "ZENDALIXApplicationId", "dbo.ZENDALIXApplication");
            DropIndex("dbo.AuditLogs", new[] { "ZENDALIXProgramId" });
            DropIndex("dbo.AuditLogs", new[] { "ZENDALIXApplicationId" });
            DropIndex("dbo.AuditLogs", new[] { "PeopleId" });
            AlterColumn("dbo.AuditLogs", "ZENDALIXProgramId", c => c.Int());
            AlterColumn("dbo.AuditLogs", "ZENDALIXApplicationId", c => c.Int());
            AlterColumn("dbo.AuditLogs", "PeopleId", c => c.Int());
        }
    }
}
