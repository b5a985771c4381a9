namespace GenericTrackingSystem.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.4.4")]
    public sealed class QuestionnaireInitalSchema : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(QuestionnaireInitalSchema));
        
        string IMigrationMetadata.Id
        {
            get { return "202310162206163_QuestionnaireInitalSchema"; }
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
                "dbo.PropQuestionConfigs",
                c => new
                    {
                        PropQuestionConfigId = c.Int(nullable: false, identity: true),
                        PropId = c.Int(nullable: false),
                        QuestionId = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.PropQuestionConfigId)
                .ForeignKey("dbo.Prop", t => t.PropId)
                .ForeignKey("dbo.Questions", t => t.QuestionId)
                .Index(t => t.PropId)
                .Index(t => t.QuestionId);
            
            CreateTable(
                "dbo.Questions",
                c => new
                    {
                        QuestionId = c.Int(nullable: false, identity: true),
                        QuestionGroupId = c.Int(nullable: false),
                        Name = c.String(nullable: false, maxLength: 50),
                        Label = c.String(nullable: false, maxLength: 50),
                        Info = c.String(maxLength: 50),
                        Description = c.String(nullable: false, maxLength: 200),
                        AllowNA = c.Boolean(nullable: false),
                        Position = c.Int(nullable: false),
                        IsActive = c.Int(nullable: false),
                        ModifiedOn = c.DateTime(nullable: false),
                        ModifiedBy = c.Int(nullable: false),
                        CreatedOn = c.DateTime(nullable: false),
                    })
                .PrimaryKey(t => t.QuestionId)
                .ForeignKey("dbo.QuestionGroups", t => t.QuestionGroupId)
                .Index(t => t.QuestionGroupId);
            
            CreateTable(
                "dbo.QuestionGroups",
                c => new
                    {
                        QuestionGroupId = c.Int(nullable: false, identity: true),
                        QuestionnaireId = c.Int(nullable: false),
                        Position = c.Int(nullable: false),
                        IsActive = c.Int(nullable: false),
                        ModifiedOn = c.DateTime(nullable: false),
                        ModifiedBy = c.Int(nullable: false),
                        CreatedOn = c.DateTime(nullable: false),
                    })
                .PrimaryKey(t => t.QuestionGroupId)
                .ForeignKey("dbo.Questionnaires", t => t.QuestionnaireId)
                .Index(t => t.QuestionnaireId);
            
            CreateTable(
                "dbo.Questionnaires",
                c => new
                    {
                        QuestionnaireId = c.Int(nullable: false, identity: true),
                        PropId = c.Int(nullable: false),
                        Title = c.String(nullable: false, maxLength: 100),
                        IsActive = c.Int(nullable: false),
                        ModifiedOn = c.DateTime(nullable: false),
                        ModifiedBy = c.Int(nullable: false),
                        CreatedOn = c.DateTime(nullable: false),
                    })
                .PrimaryKey(t => t.QuestionnaireId)
                .ForeignKey("dbo.Prop", t => t.PropId)
                .Index(t => t.PropId);
            
            CreateTable(
                "dbo.QuestionGroupFormats",
                c => new
                    {
                        QuestionGroupFormatId = c.Int(nullable: false, identity: true),
                        IsActive = c.Boolean(nullable: false),
                        CreatedBy = c.Int(nullable: false),
                        CreatedOn = c.DateTime(nullable: false),
                        ModifiedBy = c.Int(nullable: false),
                        ModifiedOn = c.DateTime(nullable: false),
                        ZENDALIXApplicationId = c.Int(nullable: false),
                        QuestionGroupId = c.Int(nullable: false),
                        QuestionnaireId = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.QuestionGroupFormatId)
                .ForeignKey("dbo.ZENDALIXApplication", t => t.ZENDALIXApplicationId)
                .ForeignKey("dbo.QuestionGroups", t => t.QuestionGroupId)
                .ForeignKey("dbo.Questionnaires", t => t.QuestionnaireId)
                .Index(t => t.ZENDALIXApplicationId)
                .Index(t => t.QuestionnaireId)
                .Index(t => t.QuestionGroupId);
            
            CreateTable(
                "dbo.QuestionRules",
                c => new
                    {
                        QuestionRuleId = c.Int(nullable: false, identity: true),
                        AffectedQuestionId = c.Int(nullable: false),
                        AffectedPropId = c.Int(nullable: false),
                        TriggeringQuestionId = c.Int(nullable: false),
                        TriggeringPropId = c.Int(nullable: false),
                        ComparisonValue = c.String(nullable: false, maxLength: 250),
                        AffectedPropRequired = c.Boolean(nullable: false),
                        TriggeringPropRequired = c.Boolean(nullable: false),
                        IsActive = c.Int(nullable: false),
                        ModifiedOn = c.DateTime(nullable: false),
                        ModifiedBy = c.Int(nullable: false),
                        CreatedOn = c.DateTime(nullable: false),
                    })
                .PrimaryKey(t => t.QuestionRuleId)
                .ForeignKey("dbo.Prop", t => t.AffectedPropId)
                .ForeignKey("dbo.Questions", t => t.AffectedQuestionId)
                .ForeignKey("dbo.Prop", t => t.TriggeringPropId)
                .ForeignKey("dbo.Questions", t => t.TriggeringQuestionId)
                .Index(t => t.TriggeringQuestionId)
                .Index(t => t.TriggeringPropId)
                .Index(t => t.AffectedQuestionId)
                .Index(t => t.AffectedPropId);
            
            AddColumn("dbo.AuditLogs", "QuestionId", c => c.Int());
            AddColumn("dbo.PropValues", "QuestionId", c => c.Int());
            AddColumn("dbo.GridRepeatableValue", "QuestionId", c => c.Int());
            AddColumn("dbo.UploadedFiles", "QuestionId", c => c.Int());
            CreateIndex("dbo.UploadedFiles", "QuestionId");
            AddForeignKey("dbo.UploadedFiles", "QuestionId", "dbo.Questions", "QuestionId");
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.UploadedFiles", "QuestionId", "dbo.Questions");
            DropForeignKey("dbo.QuestionRules", "TriggeringQuestionId", "dbo.Questions");
            DropForeignKey("dbo.QuestionRules", "TriggeringPropId", "dbo.Prop");
            DropForeignKey("dbo.QuestionRules", "AffectedQuestionId", "dbo.Questions");
            DropForeignKey("dbo.QuestionRules", "AffectedPropId", "dbo.Prop");
            DropForeignKey("dbo.QuestionGroupFormats", "QuestionnaireId", "dbo.Questionnaires");
            DropForeignKey("dbo.QuestionGroupFormats", "QuestionGroupId", "dbo.QuestionGroups");
            DropForeignKey("dbo.QuestionGroupFormats", "ZENDALIXApplicationId", "dbo.ZENDALIXApplication");
            DropForeignKey("dbo.PropQuestionConfigs", "QuestionId", "dbo.Questions");
            DropForeignKey("dbo.Questions", "QuestionGroupId", "dbo.QuestionGroups");
            DropForeignKey("dbo.QuestionGroups", "QuestionnaireId", "dbo.Questionnaires");
            DropForeignKey("dbo.Questionnaires", "PropId", "dbo.Prop");
            DropForeignKey("dbo.PropQuestionConfigs", "PropId", "dbo.Prop");
            DropIndex("dbo.UploadedFiles", new[] { "QuestionId" });
            DropIndex("dbo.QuestionRules", new[] { "AffectedPropId" });
            DropIndex("dbo.QuestionRules", new[] { "AffectedQuestionId" });
            DropIndex("dbo.QuestionRules", new[] { "TriggeringPropId" });
            DropIndex("dbo.QuestionRules", new[] { "TriggeringQuestionId" });
            DropIndex("dbo.QuestionGroupFormats", new[] { "QuestionGroupId" });
            DropIndex("dbo.QuestionGroupFormats", new[] { "QuestionnaireId" });
            DropIndex("dbo.QuestionGroupFormats", new[] { "ZENDALIXApplicationId" });
            DropIndex("dbo.Questionnaires", new[] { "PropId" });
            DropIndex("dbo.QuestionGroups", new[] { "QuestionnaireId" });
            DropIndex("dbo.Questions", new[] { "QuestionGroupId" });
            DropIndex("dbo.PropQuestionConfigs", new[] { "QuestionId" });
            DropIndex("dbo.PropQuestionConfigs", new[] { "PropId" });
            DropColumn("dbo.UploadedFiles", "QuestionId");
            DropColumn("dbo.GridRepeatableValue", "QuestionId");
            DropColumn("dbo.PropValues", "QuestionId");
            DropColumn("dbo.AuditLogs", "QuestionId");
            DropTable("dbo.QuestionRules");
            DropTable("dbo.QuestionGroupFormats");
            DropTable("dbo.Questionnaires");
            DropTable("dbo.QuestionGroups");
            DropTable("dbo.Questions");
            DropTable("dbo.PropQuestionConfigs");
        }
    }
}
