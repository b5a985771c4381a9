/*
 * Creates dbo.Tracking, whose identity TrackingId is the target of the SectionTrackings and
 * OevraTixings foreign keys, and drops it on rollback.
 */
namespace QuareRio.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddTracking : DbMigration
    {
        public override void Up()
        {
            // DateDue is a required string of up to 255 characters, not a date type, so the
            // database does not check that it holds a date.
            CreateTable(
                "dbo.Tracking",
                c => new
                    {
                        TrackingId = c.Int(nullable: false, identity: true),
                        Name = c.String(nullable: false, maxLength: 100),
                        DateDue = c.String(nullable: false, maxLength: 255),
                    })
                .PrimaryKey(t => t.TrackingId);
            
        }
        
        public override void Down()
        {
            // Must run after the SectionTrackings and OevraTixings tables are dropped, since both
            // reference this table.
            DropTable("dbo.Tracking");
        }
    }
}
