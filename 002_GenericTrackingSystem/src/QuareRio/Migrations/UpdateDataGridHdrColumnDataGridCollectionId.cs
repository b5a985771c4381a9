namespace QuareRio.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed class UpdateDataGridHdrColumnDataGridCollectionId : DbMigration, IMigrationMetadata
    {
        public override void Up()
        {
            DropForeignKey("dbo.DataGridHdr", "DataGridCollection_DataGridCollectionId", "dbo.DataGridCollection");
            DropIndex("dbo.DataGridHdr", new[] { "DataGridCollection_DataGridCollectionId" });
            RenameColumn(table: "dbo.DataGridHdr", name: "DataGridCollection_DataGridCollectionId", newName: "DataGridCollectionId");
            AlterColumn("dbo.DataGridHdr", "DataGridCollectionId", c => c.Int(nullable: false));
            CreateIndex("dbo.DataGridHdr", "DataGridCollectionId");
            AddForeignKey("dbo.DataGridHdr", "DataGridCollectionId", "dbo.DataGridCollection", "DataGridCollectionId", cascadeDelete: true);
            DropColumn("dbo.DataGridHdr", "DatGridCollectionId");
        }
        
        public override void Down()
        {
            AddColumn("dbo.DataGridHdr", "DatGridCollectionId", c => c.Int(nullable: false));
            DropForeignKey("dbo.DataGridHdr", "DataGridCollectionId", "dbo.DataGridCollection");
            DropIndex("dbo.DataGridHdr", new[] { "DataGridCollectionId" });
            AlterColumn("dbo.DataGridHdr", "DataGridCollectionId", c => c.Int());
            RenameColumn(table: "dbo.DataGridHdr", name: "DataGridCollectionId", newName: "DataGridCollection_DataGridCollectionId");
            CreateIndex("dbo.DataGridHdr", "DataGridCollection_DataGridCollectionId");
            AddForeignKey("dbo.DataGridHdr", "DataGridCollection_DataGridCollectionId", "dbo.DataGridCollection", "DataGridCollectionId");
        }
        
        string IMigrationMetadata.Id
        {
            get { return "201905211029344_UpdateDataGridHdrColumnDataGridCollectionId"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }

        private readonly global::System.Resources.ResourceManager Resources = new global::System.Resources.ResourceManager(typeof(UpdateDataGridHdrColumnDataGridCollectionId));
    }
}
