/*
 * Adds a required SubSectionId column to SubSectionProps, indexes it, and links it to SubSection;
 * Down removes the three in reverse.
 */
namespace QuareRio.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class AddSubsectionColumns : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.SubSectionProps", "SubSectionId", c => c.Int(nullable: false));
            CreateIndex("dbo.SubSectionProps", "SubSectionId");
            // The foreign key targets the SubSectionId column of dbo.SubSection by name.
            AddForeignKey("dbo.SubSectionProps", "SubSectionId", "dbo.SubSection", "SubSectionId");
        }
        
        public override void Down()
        {
            // The constraint must be dropped before the column it depends on can go.
            DropForeignKey("dbo.SubSectionProps", "SubSectionId", "dbo.SubSection");
            DropIndex("dbo.SubSectionProps", new[] { "SubSectionId" });
            DropColumn("dbo.SubSectionProps", "SubSectionId");
        }
    }
}
