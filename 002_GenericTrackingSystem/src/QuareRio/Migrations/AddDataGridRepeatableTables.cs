namespace QuareRio.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCodeAttribute("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed class AddDataGridRepeatableTables : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(AddDataGridRepeatableTables));
        
        string IMigrationMetadata.Id
        {
            get { return "201910161919117_AddDataGridRepeatableTables"; }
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
                "dbo.ElementClass",
                c => new
                    {
                        ElementClassId = c.Int(nullable: false, identity: true),
                        Code = c.String(nullable: false, maxLength: 100, unicode: false),
                        Class = c.String(),
                    })
                .PrimaryKey(t => t.ElementClassId);
            CreateTable(
                "dbo.GridRepeatable",
                c => new
                    {
                        GridRepeatableId = c.Int(nullable: false, identity: true),
                        Name = c.String(nullable: false, maxLength: 100, unicode: false),
                        ElementClassId = c.Int(),
                        PeopleId = c.Int(),
                        SectionId = c.Int(),
                    })
                .PrimaryKey(t => t.GridRepeatableId)
                .ForeignKey("dbo.ElementClass", t => t.ElementClassId)
                .ForeignKey("dbo.People", t => t.PeopleId)
                .ForeignKey("dbo.Section", t => t.SectionId)
                .Index(t => t.SectionId)
                .Index(t => t.ElementClassId)
                .Index(t => t.PeopleId);
            
            CreateTable(
                "dbo.GridRepeatableProp",
                c => new
                    {
                        GridRepeatablePropId = c.Int(nullable: false, identity: true),
                        PropId = c.Int(),
                        GridRepeatableId = c.Int(nullable: false),
                        ColumnPosition = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.GridRepeatablePropId)
                .ForeignKey("dbo.GridRepeatable", t => t.GridRepeatableId, cascadeDelete: true)
                .ForeignKey("dbo.Prop", t => t.PropId)
                .Index(t => t.PropId)
                .Index(t => t.GridRepeatableId);
            
            CreateTable(
                "dbo.GridRepeatableValue",
                c => new
                    {
                        GridRepeatableValueId = c.Int(nullable: false, identity: true),
                        GridRepeatablePropId = c.Int(nullable: false),
                        Value = c.String(nullable: false, maxLength: 4000, unicode: false),
                        DateTime = c.DateTime(nullable: false),
                        DateDataLastModified = c.DateTime(nullable: false),
                    })
                .PrimaryKey(t => t.GridRepeatableValueId)
                .ForeignKey("dbo.GridRepeatableProp", t => t.GridRepeatablePropId, cascadeDelete: true)
                .Index(t => t.GridRepeatablePropId);
            
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.GridRepeatableValue", "GridRepeatablePropId", "dbo.GridRepeatableProp");
            DropForeignKey("dbo.GridRepeatableProp", "PropId", "dbo.Prop");
            DropForeignKey("dbo.GridRepeatableProp", "GridRepeatableId", "dbo.GridRepeatable");
            DropForeignKey("dbo.GridRepeatable", "SectionId", "dbo.Section");
            DropForeignKey("dbo.GridRepeatable", "PeopleId", "dbo.People");
            DropForeignKey("dbo.GridRepeatable", "ElementClassId", "dbo.ElementClass");
            DropIndex("dbo.GridRepeatableValue", new[] { "GridRepeatablePropId" });
            DropIndex("dbo.GridRepeatableProp", new[] { "GridRepeatableId" });
            DropIndex("dbo.GridRepeatableProp", new[] { "PropId" });
            DropIndex("dbo.GridRepeatable", new[] { "PeopleId" });
            DropIndex("dbo.GridRepeatable", new[] { "ElementClassId" });
            DropIndex("dbo.GridRepeatable", new[] { "SectionId" });
            DropTable("dbo.GridRepeatableValue");
            DropTable("dbo.GridRepeatableProp");
            DropTable("dbo.GridRepeatable");
            DropTable("dbo.ElementClass");
        }
    }
}
