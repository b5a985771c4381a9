/*
 * Adds three required integer columns, InRow, InColumn and ColSpan, to GridRepeatableSection when
 * upgrading, and removes them again when downgrading.
 */
namespace QuareRio.Migrations
{
    using System.Data.Entity.Migrations;
    
    public sealed partial class FixForMigration : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.GridRepeatableSection", "InRow", c => c.Int(nullable: false));
            AddColumn("dbo.GridRepeatableSection", "InColumn", c => c.Int(nullable: false));
            AddColumn("dbo.GridRepeatableSection", "ColSpan", c => c.Int(nullable: false));
        }
        
        public override void Down()
        {
            // Down drops the columns in the reverse of the order in which Up added them.
            DropColumn("dbo.GridRepeatableSection", "ColSpan");
            DropColumn("dbo.GridRepeatableSection", "InColumn");
            DropColumn("dbo.GridRepeatableSection", "InRow");
        }
    }
}
