namespace QuareRio.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed class RemoveDataGridSection : DbMigration, IMigrationMetadata
    {
        public override void Up()
        {
            DropForeignKey("dbo.DataGridSections", "DataGridCollectionId", "dbo.DataGridCollection");
            DropForeignKey("dbo.DataGridSections", "SectionId", "dbo.Section");
            DropIndex("dbo.DataGridSections", new[] { "SectionId" });
            DropIndex("dbo.DataGridSections", new[] { "DataGridCollectionId" });
            DropTable("dbo.DataGridSections");
        }
        
        public override void Down()
        {
            CreateTable(
                "dbo.DataGridSections",
                c => new
                    {
                        DataGridSectionId = c.Int(nullable: false, identity: true),
                        DataGridCollectionId = c.Int(nullable: false),
                        SectionId = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.DataGridSectionId);
            
            CreateIndex("dbo.DataGridSections", "DataGridCollectionId");
            CreateIndex("dbo.DataGridSections", "SectionId");
            AddForeignKey("dbo.DataGridSections", "SectionId", "dbo.Section", "SectionId", cascadeDelete: true);
            AddForeignKey("dbo.DataGridSections", "DataGridCollectionId", "dbo.DataGridCollection", "DataGridCollectionId", cascadeDelete: true);
        }
        
        string IMigrationMetadata.Id
        {
            get { return "201905201649443_RemoveDataGridSection"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }

        private readonly global::System.Resources.ResourceManager Resources = new global::System.Resources.ResourceManager(typeof(RemoveDataGridSection));
    }
}
