/*
 * Creates dbo.OevraTixings, a link table that pairs a Tracking row with an Obj row, and removes it
 * on rollback. Up builds the key, both foreign keys and their indexes, and Down takes them apart
 * before dropping the table.
 */
namespace QuareRio.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddOevraTixing : DbMigration
    {
        public override void Up()
        {
            // Cascade delete is off for both keys, so deleting a Tracking or Obj row fails while a
            // link row still points at it.
            CreateTable(
                "dbo.OevraTixings",
                c => new
                    {
                        OevraTixingId = c.Int(nullable: false, identity: true),
                        TrackingId = c.Int(nullable: false),
                        ObjId = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.OevraTixingId)
                .ForeignKey("dbo.Obj", t => t.ObjId, cascadeDelete: false)
                .ForeignKey("dbo.Tracking", t => t.TrackingId, cascadeDelete: false)
                .Index(t => t.TrackingId)
                .Index(t => t.ObjId);
            
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.OevraTixings", "TrackingId", "dbo.Tracking");
            DropForeignKey("dbo.OevraTixings", "ObjId", "dbo.Obj");
            DropIndex("dbo.OevraTixings", new[] { "ObjId" });
            DropIndex("dbo.OevraTixings", new[] { "TrackingId" });
            DropTable("dbo.OevraTixings");
        }
    }
}
