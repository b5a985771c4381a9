/*
 * Adds a nullable string Description column to dbo.ElementClass; Down drops the column, losing any
 * descriptions saved since Up ran.
 */
namespace QuareRio.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddGridRepeatableCaption1 : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ElementClass", "Description", c => c.String());
        }
        
        public override void Down()
        {
            DropColumn("dbo.ElementClass", "Description");
        }
    }
}
