/*
 * Adds a nullable string column named Default to ProgramPageFeatureDetails. Down drops it, along
 * with any values stored in it.
 */
namespace GenericTrackingSystem.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddDefaultProperty2ProgramPageFeatureDetail : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ProgramPageFeatureDetails", "Default", c => c.String());
        }
        
        public override void Down()
        {
            DropColumn("dbo.ProgramPageFeatureDetails", "Default");
        }
    }
}
