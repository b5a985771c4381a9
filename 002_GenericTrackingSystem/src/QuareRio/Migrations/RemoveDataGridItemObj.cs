namespace QuareRio.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed class RemoveDataGridItemObj : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(RemoveDataGridItemObj));
        
        string IMigrationMetadata.Id
        {
            get { return "201905151145306_RemoveDataGridItemObj"; }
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
            DropForeignKey("dbo.DataGridItems", "ObjId", "dbo.Obj");
            DropIndex("dbo.DataGridItems", new[] { "ObjId" });
            DropColumn("dbo.DataGridItems", "ObjId");
        }
        
        public override void Down()
        {
            AddColumn("dbo.DataGridItems", "ObjId", c => c.Int(nullable: false));
            CreateIndex("dbo.DataGridItems", "ObjId");
            AddForeignKey("dbo.DataGridItems", "ObjId", "dbo.Obj", "ObjId", cascadeDelete: true);
        }
    }
}
