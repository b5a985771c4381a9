namespace QuareRio.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed class AddProps : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(AddProps));
        
        string IMigrationMetadata.Id
        {
            get { return "201904301114230_AddProps"; }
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
                "dbo.Prop",
                c => new
                    {
                        PropId = c.Int(nullable: false, identity: true),
                        PropertyName = c.String(nullable: false, maxLength: 50, unicode: false),
                        Description = c.String(nullable: false, maxLength: 255, unicode: false),
                        DataTypeId = c.Int(nullable: false),
                        ElementTypeID = c.Int(nullable: false),
                        Optionality = c.Boolean(nullable: false),
                        DefaultValue = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.PropId)
                .ForeignKey("dbo.DataType", t => t.DataTypeId, cascadeDelete: true)
                .ForeignKey("dbo.ElementType", t => t.ElementTypeID, cascadeDelete: true)
                .Index(t => t.DataTypeId)
                .Index(t => t.ElementTypeID);
            
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.Prop", "ElementTypeID", "dbo.ElementType");
            DropForeignKey("dbo.Prop", "DataTypeId", "dbo.DataType");
            DropIndex("dbo.Prop", new[] { "ElementTypeID" });
            DropIndex("dbo.Prop", new[] { "DataTypeId" });
            DropTable("dbo.Prop");
        }
    }
}
