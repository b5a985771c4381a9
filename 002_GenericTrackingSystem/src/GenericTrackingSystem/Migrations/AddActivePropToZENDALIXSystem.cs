/*
 * Adds a required boolean Active column to dbo.ZENDALIXSystem, and drops it again on rollback.
 */
using System;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.Migrations;

namespace GenericTrackingSystem.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddActivePropToZENDALIXSystem : DbMigration
    {
        public override void Up()
        {
            // Because the default is true, existing rows get a value while the column is created
            // as non-null.
            AddColumn("dbo.ZENDALIXSystem", "Active", c => c.Boolean(nullable: false, defaultValue: true));
        }
        
        public override void Down()
        {
            DropColumn("dbo.ZENDALIXSystem", "Active");
        }
    }
}
