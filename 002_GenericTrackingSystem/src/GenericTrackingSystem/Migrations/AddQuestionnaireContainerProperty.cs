namespace GenericTrackingSystem.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public sealed partial class AddQuestionnaireContainerProperty : DbMigration
    {
        public override void Up()
        {
            DropForeignKey("dbo.PropQuestionConfigs", "PropId", "dbo.Prop");
            DropForeignKey("dbo.Questionnaires", "PropId", "dbo.Prop");
            DropForeignKey("dbo.PropQuestionConfigs", "QuestionId", "dbo.Questions");
            DropIndex("dbo.PropQuestionConfigs", new[] { "PropId" });
            DropIndex("dbo.PropQuestionConfigs", new[] { "QuestionId" });
            DropIndex("dbo.Questionnaires", new[] { "PropId" });
            CreateTable(
                "dbo.QuestionnaireContainerProperties",
                c => new
                    {
                        QuestionnaireContainerPropertyId = c.Int(nullable: false, identity: true),
                        PropId = c.Int(nullable: false),
                        QuestionnaireId = c.Int(nullable: false),
                        ContainerWidthSm = c.Int(nullable: false),
                        DateCreated = c.DateTime(nullable: false),
                        CreatedBy = c.Int(nullable: false),
                        DateUpdated = c.DateTime(nullable: false),
                    })
                .PrimaryKey(t => t.QuestionnaireContainerPropertyId)
                .ForeignKey("dbo.Prop", t => t.PropId)
                .ForeignKey("dbo.Questionnaires", t => t.QuestionnaireId)
                .Index(t => t.QuestionnaireId)
                .Index(t => t.PropId);
            
            CreateTable(
                "dbo.QuestionProps",
                c => new
                    {
                        QuestionPropId = c.Int(nullable: false, identity: true),
                        PropId = c.Int(nullable: false),
                        QuestionId = c.Int(nullable: false),
                        ContainerWidth = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.QuestionPropId)
                .ForeignKey("dbo.Prop", t => t.PropId)
                .ForeignKey("dbo.Questions", t => t.QuestionId)
                .Index(t => t.PropId)
                .Index(t => t.QuestionId);
            
            DropColumn("dbo.Questionnaires", "PropId");
            DropTable("dbo.PropQuestionConfigs");
        }
        
        public override void Down()
        {
            CreateTable(
                "dbo.PropQuestionConfigs",
                c => new
                    {
                        PropQuestionConfigId = c.Int(nullable: false, identity: true),
                        PropId = c.Int(nullable: false),
                        QuestionId = c.Int(nullable: false),
                        ContainerWidth = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.PropQuestionConfigId);
            
            AddColumn("dbo.Questionnaires", "PropId", c => c.Int(nullable: false));
            DropForeignKey("dbo.QuestionProps", "QuestionId", "dbo.Questions");
            DropForeignKey("dbo.QuestionProps", "PropId", "dbo.Prop");
            DropForeignKey("dbo.QuestionnaireContainerProperties", "PropId", "dbo.Prop");
            DropIndex("dbo.QuestionProps", new[] { "QuestionId" });
            DropIndex("dbo.QuestionProps", new[] { "PropId" });
            DropIndex("dbo.QuestionnaireContainerProperties", new[] { "PropId" });
            DropIndex("dbo.QuestionnaireContainerProperties", new[] { "QuestionnaireId" });
            DropTable("dbo.QuestionProps");
            DropTable("dbo.QuestionnaireContainerProperties");
            CreateIndex("dbo.Questionnaires", "PropId");
            CreateIndex("dbo.PropQuestionConfigs", "QuestionId");
            CreateIndex("dbo.PropQuestionConfigs", "PropId");
            AddForeignKey("dbo.PropQuestionConfigs", "QuestionId", "dbo.Questions", "QuestionId");
            AddForeignKey("dbo.Questionnaires", "PropId", "dbo.Prop", "PropId");
            AddForeignKey("dbo.PropQuestionConfigs", "PropId", "dbo.Prop", "PropId");
        }
    }
}
