/*
 * Adds a required Description column to the Section table and removes it again on rollback.
 */
namespace QuareRio.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddColumnDescriptionToSection : DbMigration
    {
        public override void Up()
        {
            // unicode: false makes this a non-Unicode varchar(512) column rather than nvarchar.
            AddColumn("dbo.Section", "Description", c => c.String(nullable: false, maxLength: 512, unicode: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.Section", "Description");
        }
    }
}
