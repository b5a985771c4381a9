/*
 * Adds required integer height and width columns to PropElementStyles and drops them again on
 * rollback.
 */
namespace QuareRio.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class AddpropHeightWidth : DbMigration
    {
        public override void Up()
        {
            // The PropElementStyles table must already exist.
            AddColumn("dbo.PropElementStyles", "PropHeight", c => c.Int(nullable: false));
            AddColumn("dbo.PropElementStyles", "PropWidth", c => c.Int(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.PropElementStyles", "PropWidth");
            DropColumn("dbo.PropElementStyles", "Propheight");
        }
    }
}
