/*
 * Adds two required integer columns, PropId and SectionId, to the Comments table, and Down removes
 * them in the reverse order they were added.
 */
using System.Data.Entity.Migrations;

namespace GenericTrackingSystem.Migrations
{
    public partial class CommentMigration : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.Comments", "PropId", c => c.Int(nullable: false));
            AddColumn("dbo.Comments", "SectionId", c => c.Int(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.Comments", "SectionId");
            DropColumn("dbo.Comments", "PropId");
        }
    }
}
