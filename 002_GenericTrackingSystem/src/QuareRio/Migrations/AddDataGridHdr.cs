namespace QuareRio.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed class AddDataGridHdr : DbMigration, IMigrationMetadata
    {
        public override void Up()
        {
            CreateTable(
                "dbo.DataGridHdr",
                c => new
                    {
                        DataGridHdrId = c.Int(nullable: false, identity: true),
                        TotalColumns = c.Int(nullable: false),
                        Title = c.String(nullable: false, maxLength: 50, unicode: false),
                        DataGridCollection_DataGridCollectionId = c.Int(),
                    })
                .PrimaryKey(t => t.DataGridHdrId)
                .ForeignKey("dbo.DataGridCollection", t => t.DataGridCollection_DataGridCollectionId)
                .Index(t => t.DataGridCollection_DataGridCollectionId);
            
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.DataGridHdr", "DataGridCollection_DataGridCollectionId", "dbo.DataGridCollection");
            DropIndex("dbo.DataGridHdr", new[] { "DataGridCollection_DataGridCollectionId" });
            DropTable("dbo.DataGridHdr");
        }
        
        string IMigrationMetadata.Id
        {
            get { return "201905211026116_AddDataGridHdr"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }

        private readonly global::System.Resources.ResourceManager Resources = new global::System.Resources.ResourceManager(typeof(AddDataGridHdr));
    }
}
