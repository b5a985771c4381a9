/*
 * Scopes the PropFormats uniqueness of SectionId and PropId by Enddate, so rows that differ only
 * in Enddate may coexist; Down restores the two-column key.
 */
namespace GenericTrackingSystem.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class propFormatUniqueIndexFix : DbMigration
    {
        public override void Up()
        {
            DropIndex("dbo.PropFormats", "IX_SectAndProp");
            CreateIndex("dbo.PropFormats", new[] { "SectionId", "PropId", "Enddate" }, unique: true, name: "IX_SectAndProp");
        }
        
        public override void Down()
        {
            DropIndex("dbo.PropFormats", "IX_SectAndProp");
            // Rollback fails while such rows remain.
            CreateIndex("dbo.PropFormats", new[] { "SectionId", "PropId" }, unique: true, name: "IX_SectAndProp");
        }
    }
}
