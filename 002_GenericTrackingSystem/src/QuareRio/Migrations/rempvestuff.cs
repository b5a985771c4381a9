namespace QuareRio.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public sealed partial class rempvestuff : DbMigration
    {
        public override void Up()
        {
            DropForeignKey("dbo.PropAttrTagTypes", "PropAttrTagId", "dbo.PropAttrTag");
            DropForeignKey("dbo.PropAttrTagTypes", "PropAttrTypeId", "dbo.PropAttrType");
            DropForeignKey("dbo.PropAttrSets", "PropAttrTagTypeId", "dbo.PropAttrTagTypes");
            DropForeignKey("dbo.PropAttrTypeValues", "PropAttrTypeId", "dbo.PropAttrType");
            DropForeignKey("dbo.PropAttrTypeValues", "PropAttrValue_PropAttrValueId", "dbo.PropAttrValue");
            DropForeignKey("dbo.PropAttrSets", "PropAttrTypeValueId", "dbo.PropAttrTypeValues");
            DropIndex("dbo.PropAttrSets", new[] { "PropAttrTagTypeId" });
            DropIndex("dbo.PropAttrSets", new[] { "PropAttrTypeValueId" });
            DropIndex("dbo.PropAttrTagTypes", new[] { "PropAttrTagId" });
            DropIndex("dbo.PropAttrTagTypes", new[] { "PropAttrTypeId" });
            DropIndex("dbo.PropAttrTypeValues", new[] { "PropAttrTypeId" });
            DropIndex("dbo.PropAttrTypeValues", new[] { "PropAttrValue_PropAttrValueId" });
            DropTable("dbo.PropAttrSets");
            DropTable("dbo.PropAttrTagTypes");
            DropTable("dbo.PropAttrTag");
            DropTable("dbo.PropAttrType");
            DropTable("dbo.PropAttrTypeValues");
            DropTable("dbo.PropAttrValue");
        }
        
        public override void Down()
        {
            CreateTable(
                "dbo.PropAttrValue",
                c => new
                    {
                        PropAttrValueId = c.Int(nullable: false, identity: true),
                        Code = c.String(nullable: false, maxLength: 100),
                        Desc = c.String(nullable: false, maxLength: 512),
                    })
                .PrimaryKey(t => t.PropAttrValueId);
            
            CreateTable(
                "dbo.PropAttrTypeValues",
                c => new
                    {
                        PropAttrTypeValueId = c.Int(nullable: false, identity: true),
                        PropAttrTypeId = c.Int(nullable: false),
                        PropAttrValueId = c.Int(nullable: false),
                        ParentId = c.Int(nullable: false),
                        SortOrder = c.Int(nullable: false),
                        Deleted = c.Int(),
                        PropAttrValue_PropAttrValueId = c.Int(),
                    })
                .PrimaryKey(t => t.PropAttrTypeValueId);
            
            CreateTable(
                "dbo.PropAttrType",
                c => new
                    {
                        PropAttrTypeId = c.Int(nullable: false, identity: true),
                        Code = c.String(nullable: false, maxLength: 100),
                        Desc = c.String(nullable: false, maxLength: 512),
                    })
                .PrimaryKey(t => t.PropAttrTypeId);
            
            CreateTable(
                "dbo.PropAttrTag",
                c => new
                    {
                        PropAttrTagId = c.Int(nullable: false, identity: true),
                        Code = c.String(nullable: false, maxLength: 100),
                        Desc = c.String(nullable: false, maxLength: 512),
                    })
                .PrimaryKey(t => t.PropAttrTagId);
            
            CreateTable(
                "dbo.PropAttrTagTypes",
                c => new
                    {
                        PropAttrTagTypeId = c.Int(nullable: false, identity: true),
                        PropAttrTagId = c.Int(nullable: false),
                        PropAttrTypeId = c.Int(nullable: false),
                        SortOrder = c.Int(nullable: false),
                        DefaultTypeValueId = c.Int(),
                    })
                .PrimaryKey(t => t.PropAttrTagTypeId);
            
            CreateTable(
                "dbo.PropAttrSets",
                c => new
                    {
                        PropAttrSetId = c.Int(nullable: false, identity: true),
                        PropAttrTagTypeId = c.Int(nullable: false),
                        PropAttrTypeValueId = c.Int(nullable: false),
                        ChildTypeValueId = c.Int(nullable: false),
                        ChildSortOrder = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.PropAttrSetId);
            
            CreateIndex("dbo.PropAttrTypeValues", "PropAttrValue_PropAttrValueId");
            CreateIndex("dbo.PropAttrTypeValues", "PropAttrTypeId");
            CreateIndex("dbo.PropAttrTagTypes", "PropAttrTypeId");
            CreateIndex("dbo.PropAttrTagTypes", "PropAttrTagId");
            CreateIndex("dbo.PropAttrSets", "PropAttrTypeValueId");
            CreateIndex("dbo.PropAttrSets", "PropAttrTagTypeId");
            AddForeignKey("dbo.PropAttrSets", "PropAttrTypeValueId", "dbo.PropAttrTypeValues", "PropAttrTypeValueId", cascadeDelete: true);
            AddForeignKey("dbo.PropAttrTypeValues", "PropAttrValue_PropAttrValueId", "dbo.PropAttrValue", "PropAttrValueId");
            AddForeignKey("dbo.PropAttrTypeValues", "PropAttrTypeId", "dbo.PropAttrType", "PropAttrTypeId", cascadeDelete: true);
            AddForeignKey("dbo.PropAttrSets", "PropAttrTagTypeId", "dbo.PropAttrTagTypes", "PropAttrTagTypeId", cascadeDelete: true);
            AddForeignKey("dbo.PropAttrTagTypes", "PropAttrTypeId", "dbo.PropAttrType", "PropAttrTypeId", cascadeDelete: true);
            AddForeignKey("dbo.PropAttrTagTypes", "PropAttrTagId", "dbo.PropAttrTag", "PropAttrTagId", cascadeDelete: true);
        }
    }
}
