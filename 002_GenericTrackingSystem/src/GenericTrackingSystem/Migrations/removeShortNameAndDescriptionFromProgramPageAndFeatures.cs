/*
 * Drops ShortName and Description from dbo.ProgramPageFeatures and Description from
 * dbo.ProgramPageFeatureDetails, so their stored text is lost.
 */
namespace GenericTrackingSystem.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class removeShortNameAndDescriptionFromProgramPageAndFeatures : DbMigration
    {
        public override void Up()
        {
            DropColumn("dbo.ProgramPageFeatures", "ShortName");
            DropColumn("dbo.ProgramPageFeatures", "Description");
            DropColumn("dbo.ProgramPageFeatureDetails", "Description");
        }
        
        public override void Down()
        {
            // Re-adds the three columns in reverse order as nullable unbounded strings, so rows
            // come back with nulls, not the dropped text.
            AddColumn("dbo.ProgramPageFeatureDetails", "Description", c => c.String());
            AddColumn("dbo.ProgramPageFeatures", "Description", c => c.String());
            AddColumn("dbo.ProgramPageFeatures", "ShortName", c => c.String());
        }
    }
}
