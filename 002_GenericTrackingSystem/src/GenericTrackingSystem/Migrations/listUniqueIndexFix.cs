/*
 * Makes PropList ShortName unique per Enddate, so rows that differ in Enddate may share a
 * ShortName.
 */
namespace GenericTrackingSystem.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class listUniqueIndexFix : DbMigration
    {
        public override void Up()
        {
            DropIndex("dbo.PropList", new[] { "ShortName" });
            CreateIndex("dbo.PropList", new[] { "ShortName", "Enddate" }, unique: true, name: "IX_ShortName");
        }
        
        public override void Down()
        {
            DropIndex("dbo.PropList", "IX_ShortName");
            // Rollback fails while two rows share a ShortName with different Enddate values.
            CreateIndex("dbo.PropList", "ShortName", unique: true);
        }
    }
}
