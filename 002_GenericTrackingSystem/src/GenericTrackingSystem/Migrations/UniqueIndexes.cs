namespace GenericTrackingSystem.Migrations
{
    using System.Data.Entity.Migrations;
    
    [System.CodeDom.Compiler.GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed partial class UniqueIndexes : DbMigration
    {
        public override void Up()
        {
            DropForeignKey("dbo.GridRepeatable", "SectionId", "dbo.Section");
            DropIndex("dbo.DataGridCollection", new[] { "SectionId" });
            DropIndex("dbo.GridRepeatable", new[] { "SectionId" });
            CreateIndex("dbo.DataGridCollection", new[] { "ShortName", "SectionId" }, unique: true, name: "IX_NameSection");
            CreateIndex("dbo.GridRepeatable", "GridTitle", unique: true, name: "IX_Title");
            DropColumn("dbo.GridRepeatable", "SectionId");
        }
        
        public override void Down()
        {
            AddColumn("dbo.GridRepeatable", "SectionId", c => c.Int(nullable: false));
            DropIndex("dbo.GridRepeatable", "IX_Title");
            DropIndex("dbo.DataGridCollection", "IX_NameSection");
            CreateIndex("dbo.GridRepeatable", "SectionId");
            CreateIndex("dbo.DataGridCollection", "SectionId");
            AddForeignKey("dbo.GridRepeatable", "SectionId", "dbo.Section", "SectionId");
        }
    }
}
