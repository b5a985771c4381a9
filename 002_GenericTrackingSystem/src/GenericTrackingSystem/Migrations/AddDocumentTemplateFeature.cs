namespace GenericTrackingSystem.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    
    [GeneratedCode("EntityFramework.Migrations", "6.4.4")]
    public sealed partial class AddDocumentTemplateFeature : DbMigration
    {
        public override void Up()
        {
            CreateTable(
                "dbo.TemplateApplications",
                c => new
                    {
                        TemplateApplicationId = c.Int(nullable: false, identity: true),
                        TemplateProgramId = c.Int(nullable: false),
                        ZENDALIXApplicationId = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.TemplateApplicationId)
                .ForeignKey("dbo.ZENDALIXApplication", t => t.ZENDALIXApplicationId)
                .ForeignKey("dbo.TemplatePrograms", t => t.TemplateProgramId)
                .Index(t => t.TemplateProgramId)
                .Index(t => t.ZENDALIXApplicationId);
            
            CreateTable(
                "dbo.TemplateDocuments",
                c => new
                    {
                        TemplateDocumentId = c.Int(nullable: false, identity: true),
                        DocumentLocation = c.String(),
                        FileName = c.String(),
                        DateAdded = c.DateTime(nullable: false),
                        LastModified = c.DateTime(nullable: false),
                        TemplateId = c.Int(nullable: false),
                        TemplateApplicationId = c.Int(nullable: false),
                        ModifiedByPersonProfileId = c.Int(nullable: false),
                        CreatedByPersonProfileId = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.TemplateDocumentId)
                .ForeignKey("dbo.Templates", t => t.TemplateId)
                .ForeignKey("dbo.TemplateApplications", t => t.TemplateApplicationId)
                .Index(t => t.TemplateId)
                .Index(t => t.TemplateApplicationId);
            
            CreateTable(
                "dbo.Templates",
                c => new
                    {
                        TemplateId = c.Int(nullable: false, identity: true),
                        Name = c.String(),
                        TemplateLocation = c.String(),
                        FileName = c.String(),
                        IsActive = c.Boolean(nullable: false),
                        TemplateCode = c.String(),
                        TemplateTypeId = c.Int(nullable: false),
                        RequiresProduction = c.Boolean(nullable: false),
                    })
                .PrimaryKey(t => t.TemplateId)
                .ForeignKey("dbo.TemplateTypes", t => t.TemplateTypeId)
                .Index(t => t.TemplateTypeId);
            
            CreateTable(
                "dbo.TemplateFields",
                c => new
                    {
                        TemplateFieldId = c.Int(nullable: false, identity: true),
                        FieldName = c.String(),
                        DataLocation = c.String(),
                        TemplateId = c.Int(nullable: false),
                        IsQualification = c.Boolean(nullable: false),
                        OrderIndex = c.Int(nullable: false),
                        PropId = c.Int(),
                        HideHeaderAndFromPerProf = c.Boolean(nullable: false),
                        HideWhenHeaderAndFromPerProf = c.String(),
                    })
                .PrimaryKey(t => t.TemplateFieldId)
                .ForeignKey("dbo.Prop", t => t.PropId)
                .ForeignKey("dbo.Templates", t => t.TemplateId)
                .Index(t => t.TemplateId)
                .Index(t => t.PropId);
            
            CreateTable(
                "dbo.TemplateFieldValues",
                c => new
                    {
                        TemplateFieldValueId = c.Int(nullable: false, identity: true),
                        LocationValue = c.String(),
                        TemplateApplicationId = c.Int(nullable: false),
                        TemplateFieldId = c.Int(nullable: false),
                        TemplateDocumentId = c.Int(),
                        SectionId = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.TemplateFieldValueId)
                .ForeignKey("dbo.Section", t => t.SectionId)
                .ForeignKey("dbo.TemplateApplications", t => t.TemplateApplicationId)
                .ForeignKey("dbo.TemplateDocuments", t => t.TemplateDocumentId)
                .ForeignKey("dbo.TemplateFields", t => t.TemplateFieldId)
                .Index(t => t.TemplateApplicationId)
                .Index(t => t.TemplateFieldId)
                .Index(t => t.SectionId)
                .Index(t => t.TemplateDocumentId);
            
            CreateTable(
                "dbo.TemplatePersonProfiles",
                c => new
                    {
                        TemplatePersonProfileId = c.Int(nullable: false, identity: true),
                        PersonProfileId = c.Int(nullable: false),
                        TemplateId = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.TemplatePersonProfileId)
                .ForeignKey("dbo.PersonProfile", t => t.PersonProfileId)
                .ForeignKey("dbo.Templates", t => t.TemplateId)
                .Index(t => t.TemplateId)
                .Index(t => t.PersonProfileId);
            
            CreateTable(
                "dbo.TemplatePrograms",
                c => new
                    {
                        TemplateProgramId = c.Int(nullable: false, identity: true),
                        TemplateId = c.Int(nullable: false),
                        ZENDALIXProgramId = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.TemplateProgramId)
                .ForeignKey("dbo.ZENDALIXProgram", t => t.ZENDALIXProgramId)
                .ForeignKey("dbo.Templates", t => t.TemplateId)
                .Index(t => t.TemplateId)
                .Index(t => t.ZENDALIXProgramId);
            
            CreateTable(
                "dbo.TemplateTypes",
                c => new
                    {
                        TemplateTypeId = c.Int(nullable: false, identity: true),
                        TypeName = c.String(),
                        DefaultDocumentLocation = c.String(),
                        CanReview = c.Boolean(nullable: false),
                    })
                .PrimaryKey(t => t.TemplateTypeId);
            
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.TemplateDocuments", "TemplateApplicationId", "dbo.TemplateApplications");
            DropForeignKey("dbo.Templates", "TemplateTypeId", "dbo.TemplateTypes");
            DropForeignKey("dbo.TemplateApplications", "TemplateProgramId", "dbo.TemplatePrograms");
            DropForeignKey("dbo.TemplatePrograms", "TemplateId", "dbo.Templates");
            DropForeignKey("dbo.TemplatePrograms", "ZENDALIXProgramId", "dbo.ZENDALIXProgram");
            DropForeignKey("dbo.TemplatePersonProfiles", "TemplateId", "dbo.Templates");
            DropForeignKey("dbo.TemplatePersonProfiles", "PersonProfileId", "dbo.PersonProfile");
            DropForeignKey("dbo.TemplateFieldValues", "TemplateFieldId", "dbo.TemplateFields");
            DropForeignKey("dbo.TemplateFieldValues", "TemplateDocumentId", "dbo.TemplateDocuments");
            DropForeignKey("dbo.TemplateFieldValues", "TemplateApplicationId", "dbo.TemplateApplications");
            DropForeignKey("dbo.TemplateFieldValues", "SectionId", "dbo.Section");
            DropForeignKey("dbo.TemplateFields", "TemplateId", "dbo.Templates");
            DropForeignKey("dbo.TemplateFields", "PropId", "dbo.Prop");
            DropForeignKey("dbo.TemplateDocuments", "TemplateId", "dbo.Templates");
            DropForeignKey("dbo.TemplateApplications", "ZENDALIXApplicationId", "dbo.ZENDALIXApplication");
            DropIndex("dbo.TemplatePrograms", new[] { "ZENDALIXProgramId" });
            DropIndex("dbo.TemplatePrograms", new[] { "TemplateId" });
            DropIndex("dbo.TemplatePersonProfiles", new[] { "PersonProfileId" });
            DropIndex("dbo.TemplatePersonProfiles", new[] { "TemplateId" });
            DropIndex("dbo.TemplateFieldValues", new[] { "TemplateDocumentId" });
            DropIndex("dbo.TemplateFieldValues", new[] { "SectionId" });
            DropIndex("dbo.TemplateFieldValues", new[] { "TemplateFieldId" });
            DropIndex("dbo.TemplateFieldValues", new[] { "TemplateApplicationId" });
            DropIndex("dbo.TemplateFields", new[] { "PropId" });
            DropIndex("dbo.TemplateFields", new[] { "TemplateId" });
            DropIndex("dbo.Templates", new[] { "TemplateTypeId" });
            DropIndex("dbo.TemplateDocuments", new[] { "TemplateApplicationId" });
            DropIndex("dbo.TemplateDocuments", new[] { "TemplateId" });
            DropIndex("dbo.TemplateApplications", new[] { "ZENDALIXApplicationId" });
            DropIndex("dbo.TemplateApplications", new[] { "TemplateProgramId" });
            DropTable("dbo.TemplateTypes");
            DropTable("dbo.TemplatePrograms");
            DropTable("dbo.TemplatePersonProfiles");
            DropTable("dbo.TemplateFieldValues");
            DropTable("dbo.TemplateFields");
            DropTable("dbo.Templates");
            DropTable("dbo.TemplateDocuments");
            DropTable("dbo.TemplateApplications");
        }
    }
}
