/*
 * Sets the collection name column to a required string of up to 100 characters; Down narrows it
 * back to 10.
 */
namespace QuareRio.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class UpdateDataGridCollection : DbMigration
    {
        public override void Up()
        {
            AlterColumn("dbo.DataGridCollection", "ShortName", c => c.String(nullable: false, maxLength: 100));
        }
        
        public override void Down()
        {
            AlterColumn("dbo.DataGridCollection", "ShortName", c => c.String(nullable: false, maxLength: 10));
        }
    }
}
