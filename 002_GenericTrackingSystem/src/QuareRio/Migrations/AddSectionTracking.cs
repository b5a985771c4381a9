/*
 * Creates dbo.SectionTrackings, which links Tracking rows to Section rows, and seeds five links
 * for tracking 1. Down removes the foreign keys and indexes, then the table.
 */
namespace QuareRio.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddSectionTracking : DbMigration
    {
        public override void Up()
        {
            // Cascade delete is off, so a referenced Tracking or Section row cannot be deleted
            // while links remain.
            CreateTable(
                "dbo.SectionTrackings",
                c => new
                    {
                        SectionTrackingId = c.Int(nullable: false, identity: true),
                        TrackingId = c.Int(nullable: false),
                        SectionId = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.SectionTrackingId)
                .ForeignKey("dbo.Section", t => t.SectionId, cascadeDelete: false)
                .ForeignKey("dbo.Tracking", t => t.TrackingId, cascadeDelete: false)
                .Index(t => t.TrackingId)
                .Index(t => t.SectionId);

            // These inserts need Tracking 1 and Sections 1, 5, 6, 7 and 8 to exist already;
            // otherwise the foreign key checks reject them and the migration fails.
            Sql("Insert Into SectionTrackings(Trackingid,sectionid)values(1,1)");
            Sql("Insert Into SectionTrackings(Trackingid,sectionid)values(1,5)");
            Sql("Insert Into SectionTrackings(Trackingid,sectionid)values(1,6)");
            Sql("Insert Into SectionTrackings(Trackingid,sectionid)values(1,7)");
            Sql("Insert Into SectionTrackings(Trackingid,sectionid)values(1,8)");
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.SectionTrackings", "TrackingId", "dbo.Tracking");
            DropForeignKey("dbo.SectionTrackings", "SectionId", "dbo.Section");
            DropIndex("dbo.SectionTrackings", new[] { "SectionId" });
            DropIndex("dbo.SectionTrackings", new[] { "TrackingId" });
            // The seeded rows go with the table, so running Up again inserts them again.
            DropTable("dbo.SectionTrackings");
        }
    }
}
