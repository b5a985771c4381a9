namespace QuareRio.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed class AddDataGridHdrItem : DbMigration, IMigrationMetadata
    {
        public override void Up()
        {
            CreateTable(
                "dbo.DataGridHdrItems",
                c => new
                    {
                        DataGridHdrItemId = c.Int(nullable: false, identity: true),
                        PropId = c.Int(nullable: false),
                        DisplayOrder = c.Int(nullable: false),
                        LayoutWidth = c.Int(nullable: false),
                        DataGridHdr_DataGridHdrId = c.Int(),
                    })
                .PrimaryKey(t => t.DataGridHdrItemId)
                .ForeignKey("dbo.DataGridHdr", t => t.DataGridHdr_DataGridHdrId)
                .ForeignKey("dbo.Prop", t => t.PropId)
                .Index(t => t.PropId)
                .Index(t => t.DataGridHdr_DataGridHdrId);
            
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.DataGridHdrItems", "PropId", "dbo.Prop");
            DropForeignKey("dbo.DataGridHdrItems", "DataGridHdr_DataGridHdrId", "dbo.DataGridHdr");
            DropIndex("dbo.DataGridHdrItems", new[] { "DataGridHdr_DataGridHdrId" });
            DropIndex("dbo.DataGridHdrItems", new[] { "PropId" });
            DropTable("dbo.DataGridHdrItems");
        }
        
        string IMigrationMetadata.Id
        {
            get { return "201905211034325_AddDataGridHdrItem"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }

        private readonly global::System.Resources.ResourceManager Resources = new global::System.Resources.ResourceManager(typeof(AddDataGridHdrItem));
    }
}
