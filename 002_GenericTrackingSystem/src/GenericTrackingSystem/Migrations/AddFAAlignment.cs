/*
 * Adds a nullable string FAAlignment column to the Prop table on upgrade and drops it again on
 * downgrade.
 */
namespace GenericTrackingSystem.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddFAAlignment : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.Prop", "FAAlignment", c => c.String());
        }
        
        public override void Down()
        {
            DropColumn("dbo.Prop", "FAAlignment");
        }
    }
}
