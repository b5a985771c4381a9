/*
 * Adds an Active flag to dbo.ZENDALIXProgram on upgrade and drops it on downgrade.
 */
namespace QuareRio.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class ProgramActiveFlag : DbMigration
    {
        public override void Up()
        {
            // Existing rows get true, so every current program stays active after the upgrade.
            AddColumn("dbo.ZENDALIXProgram", "Active", c => c.Boolean(nullable: false, defaultValue: true));
        }
        
        public override void Down()
        {
            DropColumn("dbo.ZENDALIXProgram", "Active");
        }
    }
}
