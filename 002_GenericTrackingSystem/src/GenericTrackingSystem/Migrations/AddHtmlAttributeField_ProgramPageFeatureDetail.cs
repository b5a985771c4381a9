/*
 * Adds a nullable HtmlAttributes string column with no length limit to
 * dbo.ProgramPageFeatureDetails on Up, and removes it on Down.
 */
namespace GenericTrackingSystem.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddHtmlAttributeField_ProgramPageFeatureDetail : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ProgramPageFeatureDetails", "HtmlAttributes", c => c.String());
        }
        
        public override void Down()
        {
            // Dropping the column discards any stored values, and reapplying Up recreates it
            // empty.
            DropColumn("dbo.ProgramPageFeatureDetails", "HtmlAttributes");
        }
    }
}
