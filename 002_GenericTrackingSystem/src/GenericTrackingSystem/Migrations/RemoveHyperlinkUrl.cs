/*
 * Drops the HyperlinkUrl column from Prop on upgrade; downgrade re-adds it as a nullable string,
 * but the dropped values are not restored.
 */
namespace GenericTrackingSystem.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class RemoveHyperlinkUrl : DbMigration
    {
        public override void Up()
        {
            DropColumn("dbo.Prop", "HyperlinkUrl");
        }
        
        public override void Down()
        {
            AddColumn("dbo.Prop", "HyperlinkUrl", c => c.String());
        }
    }
}
