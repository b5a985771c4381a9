/*
 * Replaces the old audit columns on ZENDALIXApplication with CreatedById and LastUpdatedById,
 * which reference People.PeopleId, plus CreatedDateTime and LastUpdatedDateTime. Up adds the new
 * columns, their indexes and their foreign keys before it drops the old columns. Down runs the
 * same steps in reverse order.
 */
namespace GenericTrackingSystem.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class added_cols_gsxapplication : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ZENDALIXApplication", "CreatedById", c => c.Int(nullable: false));
            AddColumn("dbo.ZENDALIXApplication", "CreatedDateTime", c => c.DateTime(nullable: false));
            AddColumn("dbo.ZENDALIXApplication", "LastUpdatedById", c => c.Int(nullable: false));
            AddColumn("dbo.ZENDALIXApplication", "LastUpdatedDateTime", c => c.DateTime(nullable: false));
            // Each foreign key column gets its own index, created before the key that uses it is
            // added.
            CreateIndex("dbo.ZENDALIXApplication", "CreatedById");
            CreateIndex("dbo.ZENDALIXApplication", "LastUpdatedById");
            AddForeignKey("dbo.ZENDALIXApplication", "CreatedById", "dbo.People", "PeopleId");
            AddForeignKey("dbo.ZENDALIXApplication", "LastUpdatedById", "dbo.People", "PeopleId");
            // The old columns are dropped only after the new ones exist, and none of their values
            // are copied across, so stored creation and update data is lost.
            DropColumn("dbo.ZENDALIXApplication", "Created");
            DropColumn("dbo.ZENDALIXApplication", "CreatedBy");
            DropColumn("dbo.ZENDALIXApplication", "LastModified");
            DropColumn("dbo.ZENDALIXApplication", "LastModifiedBy");
        }
        
        public override void Down()
        {
            // Rollback restores the old columns without any of the values held in the new columns.
            AddColumn("dbo.ZENDALIXApplication", "LastModifiedBy", c => c.Int(nullable: false));
            AddColumn("dbo.ZENDALIXApplication", "LastModified", c => c.DateTime(nullable: false));
            AddColumn("dbo.ZENDALIXApplication", "CreatedBy", c => c.Int(nullable: false));
            AddColumn("dbo.ZENDALIXApplication", "Created", c => c.DateTime(nullable: false));
            // Foreign keys, then indexes, are dropped before their columns, because SQL Server
            // will not drop a column that a constraint or index still uses.
            DropForeignKey("dbo.ZENDALIXApplication", "LastUpdatedById", "dbo.People");
            DropForeignKey("dbo.ZENDALIXApplication", "CreatedById", "dbo.People");
            DropIndex("dbo.ZENDALIXApplication", new[] { "LastUpdatedById" });
            DropIndex("dbo.ZENDALIXApplication", new[] { "CreatedById" });
            DropColumn("dbo.ZENDALIXApplication", "LastUpdatedDateTime");
            DropColumn("dbo.ZENDALIXApplication", "LastUpdatedById");
            DropColumn("dbo.ZENDALIXApplication", "CreatedDateTime");
            DropColumn("dbo.ZENDALIXApplication", "CreatedById");
        }
    }
}
