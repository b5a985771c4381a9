/*
 * Adds a non-nullable Boolean Status column to dbo.ZENDALIXApplication, filling existing rows with
 * false; Down drops the column and its data.
 */
namespace GenericTrackingSystem.Migrations {
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Add_Status : DbMigration {
        public override void Up() {
            AddColumn("dbo.ZENDALIXApplication", "Status", c => c.Boolean(nullable: false, defaultValue: false));
        }
        
        public override void Down() {
            DropColumn("dbo.ZENDALIXApplication", "Status");
        }
    }
}
