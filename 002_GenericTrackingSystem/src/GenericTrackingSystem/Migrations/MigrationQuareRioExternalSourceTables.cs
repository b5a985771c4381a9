/*
 * Creates two tables: ExternalSource, which holds named sources with an active flag, and
 * ApplicationExternalSourceValues, which holds required text values, each tied to an application
 * and a source. Both links are foreign keys with indexes. Down removes the keys and indexes first
 * and then drops both tables.
 */
using System;
using System.Data.Entity.Migrations;

namespace GenericTrackingSystem.Migrations
{
    public partial class MigrationQuareRioExternalSourceTables : DbMigration
    {
        public override void Up()
        {
            // No unique constraint covers the application and source columns, so one pair can hold
            // several value rows.
            CreateTable(
                "dbo.ApplicationExternalSourceValues",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        ZENDALIXApplicationId = c.Int(nullable: false),
                        ExternalSourceId = c.Int(nullable: false),
                        SourceValue = c.String(nullable: false),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.ExternalSource", t => t.ExternalSourceId)
                .ForeignKey("dbo.ZENDALIXApplication", t => t.ZENDALIXApplicationId)
                .Index(t => t.ZENDALIXApplicationId)
                .Index(t => t.ExternalSourceId);
            
            CreateTable(
                "dbo.ExternalSource",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        SourceName = c.String(nullable: false),
                        IsActive = c.Boolean(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
        }
        
        public override void Down()
        {
            // Both foreign keys must go before any table is dropped, or the referenced tables
            // would still be in use.
            DropForeignKey("dbo.ApplicationExternalSourceValues", "ZENDALIXApplicationId", "dbo.ZENDALIXApplication");
            DropForeignKey("dbo.ApplicationExternalSourceValues", "ExternalSourceId", "dbo.ExternalSource");
            DropIndex("dbo.ApplicationExternalSourceValues", new[] { "ExternalSourceId" });
            DropIndex("dbo.ApplicationExternalSourceValues", new[] { "ZENDALIXApplicationId" });
            // ExternalSource can be dropped before the table that referenced it only because that
            // foreign key was removed above.
            DropTable("dbo.ExternalSource");
            DropTable("dbo.ApplicationExternalSourceValues");
        }
    }
}
