/*
 * Removes the PropElements and PropelementValues tables. On rollback it rebuilds their structure
 * but not their rows. In both directions, keys come off before any table is dropped and go back on
 * only after both tables exist.
 */
namespace QuareRio.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class RempvePropElements : DbMigration
    {
        public override void Up()
        {
            // PropelementValues references PropElements through PropElementId, so that foreign key
            // must be dropped before DropTable on PropElements can succeed.
            DropForeignKey("dbo.PropElements", "PropId", "dbo.Prop");
            DropForeignKey("dbo.PropelementValues", "PropId", "dbo.Prop");
            DropForeignKey("dbo.PropelementValues", "PropElementId", "dbo.PropElements");
            DropIndex("dbo.PropElements", new[] { "PropId" });
            DropIndex("dbo.PropelementValues", new[] { "PropElementId" });
            DropIndex("dbo.PropelementValues", new[] { "PropId" });
            DropTable("dbo.PropElements");
            DropTable("dbo.PropelementValues");
        }
        
        public override void Down()
        {
            // Both tables are first created with only primary keys, and indexes and foreign keys
            // follow once both exist, because the PropElementId key needs PropElements.
            CreateTable(
                "dbo.PropelementValues",
                c => new
                    {
                        PropElementValueId = c.Int(nullable: false, identity: true),
                        PropElementId = c.Int(nullable: false),
                        PropId = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.PropElementValueId);
            
            CreateTable(
                "dbo.PropElements",
                c => new
                    {
                        PropElementId = c.Int(nullable: false, identity: true),
                        PropId = c.Int(nullable: false),
                        RefPropId = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.PropElementId);
            
            CreateIndex("dbo.PropelementValues", "PropId");
            CreateIndex("dbo.PropelementValues", "PropElementId");
            CreateIndex("dbo.PropElements", "PropId");
            // The recreated keys cascade deletes, so removing a Prop row also removes its
            // PropElements and PropelementValues rows.
            AddForeignKey("dbo.PropelementValues", "PropElementId", "dbo.PropElements", "PropElementId", cascadeDelete: true);
            AddForeignKey("dbo.PropelementValues", "PropId", "dbo.Prop", "PropId", cascadeDelete: true);
            AddForeignKey("dbo.PropElements", "PropId", "dbo.Prop", "PropId", cascadeDelete: true);
        }
    }
}
