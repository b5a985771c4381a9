namespace QuareRio.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed class AddObjProp : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(AddObjProp));
        
        string IMigrationMetadata.Id
        {
            get { return "201904301120377_AddObjProp"; }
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
                "dbo.ObjProp",
                c => new
                    {
                        ObjPropId = c.Int(nullable: false, identity: true),
                        ObjId = c.Int(nullable: false),
                        PropId = c.Int(nullable: false),
                        UIDescription = c.String(maxLength: 512, unicode: false),
                        ModificationDate = c.DateTime(nullable: false),
                        ObjectiveDescUpdate = c.DateTime(),
                    })
                .PrimaryKey(t => t.ObjPropId)
                .ForeignKey("dbo.Obj", t => t.ObjId)
                .ForeignKey("dbo.Prop", t => t.PropId)
                .Index(t => t.PropId)
                .Index(t => t.ObjId);
            
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.ObjProp", "PropId", "dbo.Prop");
            DropForeignKey("dbo.ObjProp", "ObjId", "dbo.Obj");
            DropIndex("dbo.ObjProp", new[] { "ObjId" });
            DropIndex("dbo.ObjProp", new[] { "PropId" });
            DropTable("dbo.ObjProp");
        }
    }
}
