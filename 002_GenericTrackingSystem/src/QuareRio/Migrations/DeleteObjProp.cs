namespace QuareRio.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    [System.CodeDom.Compiler.GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed partial class DeleteObjProp : DbMigration
    {
        public override void Up()
        {
            DropForeignKey("dbo.ObjProp", "ObjId", "dbo.Obj");
            DropForeignKey("dbo.ObjProp", "PropId", "dbo.Prop");
            DropIndex("dbo.ObjProp", new[] { "PropId" });
            DropIndex("dbo.ObjProp", new[] { "ObjId" });
            DropTable("dbo.ObjProp");
        }
        
        public override void Down()
        {
            CreateTable(
                "dbo.ObjProp",
                c => new
                    {
                        ObjPropId = c.Int(nullable: false, identity: true),
                        ObjId = c.Int(nullable: false),
                        PropId = c.Int(nullable: false),
                        Name = c.String(maxLength: 512, unicode: false),
                        RegDate = c.DateTime(nullable: false),
                        ModifyDate = c.DateTime(),
                    })
                .PrimaryKey(t => t.ObjPropId);
            
            CreateIndex("dbo.ObjProp", "ObjId");
            CreateIndex("dbo.ObjProp", "PropId");
            AddForeignKey("dbo.ObjProp", "PropId", "dbo.Prop", "PropId");
            AddForeignKey("dbo.ObjProp", "ObjId", "dbo.Obj", "ObjId");
        }
    }
}
