/*
 * Links each section to a program by adding a required, indexed ZENDALIXProgramId column with a
 * foreign key. Down removes all three.
 */
namespace QuareRio.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class AddZENDALIXProgramIdToSection : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.Section", "ZENDALIXProgramId", c => c.Int(nullable: false));
            CreateIndex("dbo.Section", "ZENDALIXProgramId");
            AddForeignKey("dbo.Section", "ZENDALIXProgramId", "dbo.ZENDALIXProgram", "ZENDALIXProgramId");
        }
        
        public override void Down()
        {
            // The constraint goes first, since the column cannot be dropped while the foreign key
            // uses it.
            DropForeignKey("dbo.Section", "ZENDALIXProgramId", "dbo.ZENDALIXProgram");
            DropIndex("dbo.Section", new[] { "ZENDALIXProgramId" });
            DropColumn("dbo.Section", "ZENDALIXProgramId");
        }
    }
}
