namespace QuareRio.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed class AddColumnToDataGridColectionSectionId : DbMigration, IMigrationMetadata
    {
        public override void Up()
        {
            AddColumn("dbo.DataGridCollection", "SectionId", c => c.Int(nullable: true));
            CreateIndex("dbo.DataGridCollection", "SectionId");
            AddForeignKey("dbo.DataGridCollection", "SectionId", "dbo.Section", "SectionId");
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.DataGridCollection", "SectionId", "dbo.Section");
            DropIndex("dbo.DataGridCollection", new[] { "SectionId" });
            DropColumn("dbo.DataGridCollection", "SectionId");
        }
        
        string IMigrationMetadata.Id
        {
            get { return "201905201619009_AddColumnToDataGridColectionSectionId"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }

        private readonly global::System.Resources.ResourceManager Resources = new global::System.Resources.ResourceManager(typeof(AddColumnToDataGridColectionSectionId));
    }
}
