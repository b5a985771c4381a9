namespace GenericTrackingSystem.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [System.CodeDom.Compiler.GeneratedCode("EntityFramework.Migrations", "6.4.4")]
    public sealed class QuestionRuleSchema : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(QuestionRuleSchema));
        
        string IMigrationMetadata.Id
        {
            get { return "202312212132037_QuestionRuleSchema"; }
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
            DropForeignKey("dbo.QuestionRules", "AffectedPropId", "dbo.Prop");
            DropForeignKey("dbo.QuestionRules", "AffectedQuestionId", "dbo.Questions");
            DropForeignKey("dbo.QuestionRules", "TriggeringPropId", "dbo.Prop");
            DropForeignKey("dbo.QuestionRules", "TriggeringQuestionId", "dbo.Questions");
            DropIndex("dbo.QuestionRules", new[] { "TriggeringQuestionId" });
            DropIndex("dbo.QuestionRules", new[] { "AffectedQuestionId" });
            DropIndex("dbo.QuestionRules", new[] { "TriggeringPropId" });
            DropIndex("dbo.QuestionRules", new[] { "AffectedPropId" });
            CreateTable(
                "dbo.QuestionnaireValidationProfiles",
                c => new
                    {
                        QuestionnaireValidationProfileId = c.Int(nullable: false, identity: true),
                        QuestionId = c.Int(nullable: false),
                        PropId = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.QuestionnaireValidationProfileId);
            
            AddColumn("dbo.QuestionRules", "TargetQuestionId", c => c.Int(nullable: false));
            AddColumn("dbo.QuestionRules", "RequiredTriggerQuestionId", c => c.Int(nullable: false));
            AddColumn("dbo.QuestionRules", "RequiredTriggerValue", c => c.String());
            AddColumn("dbo.QuestionRules", "VisibleTriggerQuestionId", c => c.Int(nullable: false));
            AddColumn("dbo.QuestionRules", "VisibleTriggerValue", c => c.String());
            DropColumn("dbo.QuestionRules", "RequiredPropValueToTriggerChange");
            DropColumn("dbo.QuestionRules", "TriggeringQuestionId");
            DropColumn("dbo.QuestionRules", "AffectedQuestionId");
            DropColumn("dbo.QuestionRules", "TriggeringPropId");
            DropColumn("dbo.QuestionRules", "AffectedPropId");
            DropColumn("dbo.QuestionRules", "IsVisible");
            DropColumn("dbo.QuestionRules", "IsRequired");
            DropColumn("dbo.QuestionRules", "CreatedById");
            DropColumn("dbo.QuestionRules", "CreatedDateTime");
            DropColumn("dbo.QuestionRules", "LastUpdatedById");
            DropColumn("dbo.QuestionRules", "LastUpdatedDateTime");
        }
        
        public override void Down()
        {
            AddColumn("dbo.QuestionRules", "LastUpdatedDateTime", c => c.DateTime(nullable: false));
            AddColumn("dbo.QuestionRules", "LastUpdatedById", c => c.Int(nullable: false));
            AddColumn("dbo.QuestionRules", "CreatedDateTime", c => c.DateTime(nullable: false));
            AddColumn("dbo.QuestionRules", "CreatedById", c => c.Int(nullable: false));
            AddColumn("dbo.QuestionRules", "IsRequired", c => c.Boolean(nullable: false));
            AddColumn("dbo.QuestionRules", "IsVisible", c => c.Boolean(nullable: false));
            AddColumn("dbo.QuestionRules", "AffectedPropId", c => c.Int(nullable: false));
            AddColumn("dbo.QuestionRules", "TriggeringPropId", c => c.Int(nullable: false));
            AddColumn("dbo.QuestionRules", "AffectedQuestionId", c => c.Int(nullable: false));
            AddColumn("dbo.QuestionRules", "TriggeringQuestionId", c => c.Int(nullable: false));
            AddColumn("dbo.QuestionRules", "RequiredPropValueToTriggerChange", c => c.String());
            DropColumn("dbo.QuestionRules", "VisibleTriggerValue");
            DropColumn("dbo.QuestionRules", "VisibleTriggerQuestionId");
            DropColumn("dbo.QuestionRules", "RequiredTriggerValue");
            DropColumn("dbo.QuestionRules", "RequiredTriggerQuestionId");
            DropColumn("dbo.QuestionRules", "TargetQuestionId");
            DropTable("dbo.QuestionnaireValidationProfiles");
            CreateIndex("dbo.QuestionRules", "AffectedPropId");
            CreateIndex("dbo.QuestionRules", "TriggeringPropId");
            CreateIndex("dbo.QuestionRules", "AffectedQuestionId");
            CreateIndex("dbo.QuestionRules", "TriggeringQuestionId");
            AddForeignKey("dbo.QuestionRules", "TriggeringQuestionId", "dbo.Questions", "QuestionId");
            AddForeignKey("dbo.QuestionRules", "TriggeringPropId", "dbo.Prop", "PropId");
            AddForeignKey("dbo.QuestionRules", "AffectedQuestionId", "dbo.Questions", "QuestionId");
            AddForeignKey("dbo.QuestionRules", "AffectedPropId", "dbo.Prop", "PropId");
        }
    }
}
