/*
 * Adds three layout columns to the existing dbo.UI table and removes them again on rollback.
 */
namespace QuareRio.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddUIColumns : DbMigration
    {
        public override void Up()
        {
            // No nullable flag is given, so all three columns allow NULL and existing rows get
            // NULL.
            AddColumn("dbo.UI", "BeginRow", c => c.Boolean());
            AddColumn("dbo.UI", "EndRow", c => c.Boolean());
            AddColumn("dbo.UI", "ColSpan", c => c.Int());
        }
        
        public override void Down()
        {
            DropColumn("dbo.UI", "ColSpan");
            DropColumn("dbo.UI", "EndRow");
            DropColumn("dbo.UI", "BeginRow");
        }
    }
}
