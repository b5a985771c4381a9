/*
 * Adds a required integer ColSpan column to dbo.PropFormats on upgrade, and drops that column
 * again on rollback.
 */
namespace QuareRio.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class AddColumnColSpanToPropFormat : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.PropFormats", "ColSpan", c => c.Int(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.PropFormats", "ColSpan");
        }
    }
}
