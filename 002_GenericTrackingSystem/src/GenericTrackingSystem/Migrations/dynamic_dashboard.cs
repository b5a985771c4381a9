namespace GenericTrackingSystem.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed class dynamic_dashboard : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(dynamic_dashboard));
        
        string IMigrationMetadata.Id
        {
            get { return "202109211953066_dynamic_dashboard"; }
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
                "dbo.PageFeatures",
                c => new
                    {
                        PageFeatureId = c.Int(nullable: false, identity: true),
                        FeatureName = c.String(),
                        FeatureDescription = c.String(),
                        DisplayOrder = c.Int(nullable: false),
                        UpdateDateTime = c.DateTime(nullable: false),
                        UpdateUserId = c.Int(nullable: false),
                        InsertDateTime = c.DateTime(nullable: false),
                        InsertUserId = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.PageFeatureId);
            
            CreateTable(
                "dbo.PersonProgramPages",
                c => new
                    {
                        PersonProgramPageId = c.Int(nullable: false, identity: true),
                        PersonProfileId = c.Int(nullable: false),
                        ProgramPageId = c.Int(nullable: false),
                        DisplayOrder = c.Int(nullable: false),
                        UpdateDateTime = c.DateTime(nullable: false),
                        UpdateUserId = c.Int(nullable: false),
                        InsertDateTime = c.DateTime(nullable: false),
                        InsertUserId = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.PersonProgramPageId)
                .ForeignKey("dbo.PersonProfile", t => t.PersonProfileId)
                .ForeignKey("dbo.ProgramPages", t => t.ProgramPageId)
                .Index(t => t.PersonProfileId)
                .Index(t => t.ProgramPageId);
            
            CreateTable(
                "dbo.ProgramPages",
                c => new
                    {
                        ProgramPageId = c.Int(nullable: false, identity: true),
                        ZENDALIXProgramId = c.Int(nullable: false),
                        ProgramPageName = c.String(),
                        PageDisplayOrder = c.Int(nullable: false),
                        UpdateDateTime = c.DateTime(nullable: false),
                        UpdateUserId = c.Int(nullable: false),
                        InsertDateTime = c.DateTime(nullable: false),
                        InsertUserId = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.ProgramPageId)
                .ForeignKey("dbo.ZENDALIXProgram", t => t.ZENDALIXProgramId)
                .Index(t => t.ZENDALIXProgramId);
            
            CreateTable(
                "dbo.ProgramPageFeatures",
                c => new
                    {
                        ProgramPageFeatureId = c.Int(nullable: false, identity: true),
                        ProgramPageId = c.Int(nullable: false),
                        PageFeatureId = c.Int(nullable: false),
                        FeatureDisplayOrder = c.Int(nullable: false),
                        UpdateDateTime = c.DateTime(nullable: false),
                        UpdateUserId = c.Int(nullable: false),
                        InsertDateTime = c.DateTime(nullable: false),
                        InsertUserId = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.ProgramPageFeatureId)
                .ForeignKey("dbo.PageFeatures", t => t.PageFeatureId)
                .ForeignKey("dbo.ProgramPages", t => t.ProgramPageId)
                .Index(t => t.ProgramPageId)
                .Index(t => t.PageFeatureId);
            
            CreateTable(
                "dbo.ProgramPageFeatureDetails",
                c => new
                    {
                        ProgramPageFeatureDetailId = c.Int(nullable: false, identity: true),
                        ProgramPageFeatureId = c.Int(nullable: false),
                        PropId = c.Int(nullable: false),
                        DetailDisplayOrder = c.Int(),
                        UpdateDateTime = c.DateTime(nullable: false),
                        UpdateUserId = c.Int(nullable: false),
                        InsertDateTime = c.DateTime(nullable: false),
                        InsertUserId = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.ProgramPageFeatureDetailId)
                .ForeignKey("dbo.ProgramPageFeatures", t => t.ProgramPageFeatureId)
                .ForeignKey("dbo.Prop", t => t.PropId)
                .Index(t => t.ProgramPageFeatureId)
                .Index(t => t.PropId);
            
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.PersonProgramPages", "ProgramPageId", "dbo.ProgramPages");
            DropForeignKey("dbo.ProgramPageFeatureDetails", "PropId", "dbo.Prop");
            DropForeignKey("dbo.ProgramPageFeatureDetails", "ProgramPageFeatureId", "dbo.ProgramPageFeatures");
            DropForeignKey("dbo.ProgramPageFeatures", "ProgramPageId", "dbo.ProgramPages");
            DropForeignKey("dbo.ProgramPageFeatures", "PageFeatureId", "dbo.PageFeatures");
            DropForeignKey("dbo.ProgramPages", "ZENDALIXProgramId", "dbo.ZENDALIXProgram");
            DropForeignKey("dbo.PersonProgramPages", "PersonProfileId", "dbo.PersonProfile");
            DropIndex("dbo.ProgramPageFeatureDetails", new[] { "PropId" });
            DropIndex("dbo.ProgramPageFeatureDetails", new[] { "ProgramPageFeatureId" });
            DropIndex("dbo.ProgramPageFeatures", new[] { "PageFeatureId" });
            DropIndex("dbo.ProgramPageFeatures", new[] { "ProgramPageId" });
            DropIndex("dbo.ProgramPages", new[] { "ZENDALIXProgramId" });
            DropIndex("dbo.PersonProgramPages", new[] { "ProgramPageId" });
            DropIndex("dbo.PersonProgramPages", new[] { "PersonProfileId" });
            DropTable("dbo.ProgramPageFeatureDetails");
            DropTable("dbo.ProgramPageFeatures");
            DropTable("dbo.ProgramPages");
            DropTable("dbo.PersonProgramPages");
            DropTable("dbo.PageFeatures");
        }
    }
}
