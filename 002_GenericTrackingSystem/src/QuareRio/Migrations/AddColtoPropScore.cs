/*
 * Adds three columns to dbo.PropScore, which AddPropScore creates, so it must be applied after
 * that migration; Down removes them again.
 */
namespace QuareRio.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddColtoPropScore : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.PropScore", "IsQuestion", c => c.Int(nullable: false));
            AddColumn("dbo.PropScore", "StartDate", c => c.DateTime(nullable: false));
            // Only EndDate is nullable; StartDate and IsQuestion must hold a value in every row.
            AddColumn("dbo.PropScore", "EndDate", c => c.DateTime());
        }
        
        public override void Down()
        {
            DropColumn("dbo.PropScore", "EndDate");
            DropColumn("dbo.PropScore", "StartDate");
            DropColumn("dbo.PropScore", "IsQuestion");
        }
    }
}
