/*
 * Up swaps the SectionId and PropId indexes on dbo.PropFormats for one unique index on the pair.
 * Down reverses this.
 */
namespace QuareRio.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class AddUniqueIndexPropFormat : DbMigration
    {
        public override void Up()
        {
            DropIndex("dbo.PropFormats", new[] { "SectionId" });
            DropIndex("dbo.PropFormats", new[] { "PropId" });
            // Existing duplicate (SectionId, PropId) rows make this step fail.
            CreateIndex("dbo.PropFormats", new[] { "SectionId", "PropId" }, unique: true, name: "IX_SectAndProp");
        }
        
        public override void Down()
        {
            DropIndex("dbo.PropFormats", "IX_SectAndProp");
            CreateIndex("dbo.PropFormats", "PropId");
            CreateIndex("dbo.PropFormats", "SectionId");
        }
    }
}
