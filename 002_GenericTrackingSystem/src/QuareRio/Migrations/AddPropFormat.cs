namespace QuareRio.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed class AddPropFormat : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(AddPropFormat));
        
        string IMigrationMetadata.Id
        {
            get { return "201905091525563_AddPropFormat"; }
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
            DropForeignKey("dbo.UIGroupProps", "PropId", "dbo.Prop");
            DropForeignKey("dbo.UIGroupProps", "SectionId", "dbo.Section");
            DropForeignKey("dbo.UIGroupProps", "UIGroupId", "dbo.UIGroups");
            DropForeignKey("dbo.UIProps", "PropId", "dbo.Prop");
            DropForeignKey("dbo.UIProps", "UIId", "dbo.UI");
            DropIndex("dbo.UIGroupProps", new[] { "UIGroupId" });
            DropIndex("dbo.UIGroupProps", new[] { "SectionId" });
            DropIndex("dbo.UIGroupProps", new[] { "PropId" });
            DropIndex("dbo.UIProps", new[] { "UIId" });
            DropIndex("dbo.UIProps", new[] { "PropId" });
            CreateTable(
                "dbo.PropFormats",
                c => new
                    {
                        PropFormatId = c.Int(nullable: false, identity: true),
                        PropId = c.Int(nullable: false),
                        SectionId = c.Int(nullable: false),
                        IsGroupHeader = c.Boolean(nullable: false),
                        DisplayOrder = c.Int(nullable: false),
                        SubDisplayOrder = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.PropFormatId)
                .ForeignKey("dbo.Prop", t => t.PropId)
                .ForeignKey("dbo.Section", t => t.SectionId)
                .Index(t => t.SectionId)
                .Index(t => t.PropId);
            
            DropTable("dbo.UIGroupProps");
            DropTable("dbo.UIGroups");
            DropTable("dbo.UIProps");
            DropTable("dbo.UI");
        }
        
        public override void Down()
        {
            CreateTable(
                "dbo.UIProps",
                c => new
                    {
                        UIPropId = c.Int(nullable: false, identity: true),
                        UIId = c.Int(nullable: false),
                        PropId = c.Int(nullable: false),
                        DisplayOrder = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.UIPropId);
            
            CreateTable(
                "dbo.UI",
                c => new
                    {
                        UIId = c.Int(nullable: false, identity: true),
                        UIName = c.String(nullable: false, maxLength: 50, unicode: false),
                        DisplayName = c.String(nullable: false, maxLength: 100, unicode: false),
                        IsGrideView = c.Boolean(),
                        IsShowGroup = c.Boolean(),
                        UIGroupId = c.Int(),
                    })
                .PrimaryKey(t => t.UIId);
            
            CreateTable(
                "dbo.UIGroups",
                c => new
                    {
                        UIGroupId = c.Int(nullable: false, identity: true),
                        GroupName = c.String(maxLength: 150),
                    })
                .PrimaryKey(t => t.UIGroupId);
            
            CreateTable(
                "dbo.UIGroupProps",
                c => new
                    {
                        UIGroupPropId = c.Int(nullable: false, identity: true),
                        UIGroupId = c.Int(nullable: false),
                        PropId = c.Int(nullable: false),
                        SectionId = c.Int(nullable: false),
                        DisplayOrder = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.UIGroupPropId);
            
            DropForeignKey("dbo.PropFormats", "SectionId", "dbo.Section");
            DropForeignKey("dbo.PropFormats", "PropId", "dbo.Prop");
            DropIndex("dbo.PropFormats", new[] { "PropId" });
            DropIndex("dbo.PropFormats", new[] { "SectionId" });
            DropTable("dbo.PropFormats");
            CreateIndex("dbo.UIProps", "PropId");
            CreateIndex("dbo.UIProps", "UIId");
            CreateIndex("dbo.UIGroupProps", "PropId");
            CreateIndex("dbo.UIGroupProps", "SectionId");
            CreateIndex("dbo.UIGroupProps", "UIGroupId");
            AddForeignKey("dbo.UIProps", "UIId", "dbo.UI", "UIId", cascadeDelete: true);
            AddForeignKey("dbo.UIProps", "PropId", "dbo.Prop", "PropId", cascadeDelete: true);
            AddForeignKey("dbo.UIGroupProps", "UIGroupId", "dbo.UIGroups", "UIGroupId", cascadeDelete: true);
            AddForeignKey("dbo.UIGroupProps", "SectionId", "dbo.Section", "SectionId", cascadeDelete: true);
            AddForeignKey("dbo.UIGroupProps", "PropId", "dbo.Prop", "PropId", cascadeDelete: true);
        }
    }
}
