namespace QuareRio.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed class AddDataGridSections : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(AddDataGridSections));
        
        string IMigrationMetadata.Id
        {
            get { return "201905141726200_AddDataGridSections"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
        
        public override void Up()
        {
            CreateTable(
                "dbo.DataGridSections",
                c => new
                    {
                        DataGridSectionId = c.Int(nullable: false, identity: true),
                        DataGridCollectionId = c.Int(nullable: false),
                        SectionId = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.DataGridSectionId)
                .ForeignKey("dbo.DataGridCollection", t => t.DataGridCollectionId)
                .ForeignKey("dbo.Section", t => t.SectionId)
                .Index(t => t.SectionId)
                .Index(t => t.DataGridCollectionId);
            
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.DataGridSections", "SectionId", "dbo.Section");
            DropForeignKey("dbo.DataGridSections", "DataGridCollectionId", "dbo.DataGridCollection");
            DropIndex("dbo.DataGridSections", new[] { "DataGridCollectionId" });
            DropIndex("dbo.DataGridSections", new[] { "SectionId" });
            DropTable("dbo.DataGridSections");
        }
    }
}
