/*
 * Removes the join table between properties and sections. Up drops both foreign keys, then both
 * indexes, then the table. Down rebuilds the table, then its indexes, then its keys.
 */
namespace GenericTrackingSystem.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class removePropSections : DbMigration
    {
        public override void Up()
        {
            DropForeignKey("dbo.PropSections", "PropID", "dbo.Prop");
            DropForeignKey("dbo.PropSections", "SectionId", "dbo.Section");
            DropIndex("dbo.PropSections", new[] { "PropID" });
            DropIndex("dbo.PropSections", new[] { "SectionId" });
            DropTable("dbo.PropSections");
        }
        
        public override void Down()
        {
            // The table is recreated empty, so links between properties and sections that Up
            // removed do not return.
            CreateTable(
                "dbo.PropSections",
                c => new
                    {
                        PropSectionId = c.Int(nullable: false, identity: true),
                        PropID = c.Int(nullable: false),
                        SectionId = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.PropSectionId);
            
            CreateIndex("dbo.PropSections", "SectionId");
            CreateIndex("dbo.PropSections", "PropID");
            // Each key points at the primary key column of its target table and uses a column
            // indexed just above.
            AddForeignKey("dbo.PropSections", "SectionId", "dbo.Section", "SectionId");
            AddForeignKey("dbo.PropSections", "PropID", "dbo.Prop", "PropId");
        }
    }
}
