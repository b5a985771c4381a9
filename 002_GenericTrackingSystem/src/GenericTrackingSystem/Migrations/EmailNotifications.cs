namespace GenericTrackingSystem.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Infrastructure.Annotations;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Data.SqlTypes;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed class EmailNotifications : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(EmailNotifications));
        
        string IMigrationMetadata.Id
        {
            get { return "202202091634354_EmailNotifications"; }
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
                "dbo.EmailTemplates",
                c => new
                    {
                        EmailTemplateId = c.Int(nullable: false, identity: true),
                        Purpose = c.String(),
                        Template = c.String(),
                        CreateUser = c.String(),
                        CreateDate = c.DateTime(),
                        ModifyUser = c.String(),
                        ModifyDate = c.DateTime(),
                        ValidationError = c.String(),
                    })
                .PrimaryKey(t => t.EmailTemplateId);
            
            AddColumn("dbo.WorkflowStepProcesses", "SendEmail", c => c.Boolean(nullable: false, defaultValue: false));
            AddColumn("dbo.WorkflowStepProcesses", "EmailTemplateId", c => c.Int());
            CreateIndex("dbo.WorkflowStepProcesses", "EmailTemplateId");
            AddForeignKey("dbo.WorkflowStepProcesses", "EmailTemplateId", "dbo.EmailTemplates", "EmailTemplateId");
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.WorkflowStepProcesses", "EmailTemplateId", "dbo.EmailTemplates");
            DropIndex("dbo.WorkflowStepProcesses", new[] { "EmailTemplateId" });
            DropColumn("dbo.WorkflowStepProcesses", "EmailTemplateId");
            DropColumn("dbo.WorkflowStepProcesses", "SendEmail");
            DropTable("dbo.EmailTemplates");
        }
    }
}
