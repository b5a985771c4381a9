namespace GenericTrackingSystem.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.4.4")]
    public sealed class AddBatchEmailDetails : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(AddBatchEmailDetails));
        
        string IMigrationMetadata.Id
        {
            get { return "202303292122085_AddBatchEmailDetails"; }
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
                "dbo.BatchEmails",
                c => new
                    {
                        BatchEmailId = c.Int(nullable: false, identity: true),
                        EmailTemplateId = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.BatchEmailId)
                .ForeignKey("dbo.EmailTemplates", t => t.EmailTemplateId)
                .Index(t => t.EmailTemplateId);

            CreateTable(
                "dbo.BatchEmailConditions",
                c => new
                    {
                        BatchEmailConditionId = c.Int(nullable: false, identity: true),
                        BatchEmailId = c.Int(nullable: false),
                        PropId = c.Int(nullable: false),
                        Value = c.String(),
                        PropType = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.BatchEmailConditionId)
                .ForeignKey("dbo.BatchEmails", t => t.BatchEmailId)
                .ForeignKey("dbo.Prop", t => t.PropId)
                .Index(t => t.BatchEmailId)
                .Index(t => t.PropId);

            CreateTable(
                "dbo.BatchEmailPrograms",
                c => new
                    {
                        BatchEmailProgramId = c.Int(nullable: false, identity: true),
                        BatchEmailId = c.Int(nullable: false),
                        ZENDALIXProgramId = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.BatchEmailProgramId)
                .ForeignKey("dbo.BatchEmails", t => t.BatchEmailId)
                .ForeignKey("dbo.ZENDALIXProgram", t => t.ZENDALIXProgramId)
                .Index(t => t.ZENDALIXProgramId)
                .Index(t => t.BatchEmailId);
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.BatchEmails", "EmailTemplateId", "dbo.EmailTemplates");
            DropForeignKey("dbo.BatchEmailPrograms", "ZENDALIXProgramId", "dbo.ZENDALIXProgram");
            DropForeignKey("dbo.BatchEmailPrograms", "BatchEmailId", "dbo.BatchEmails");
            DropForeignKey("dbo.BatchEmailConditions", "PropId", "dbo.Prop");
            DropForeignKey("dbo.BatchEmailConditions", "BatchEmailId", "dbo.BatchEmails");
            DropIndex("dbo.BatchEmails", new[] { "EmailTemplateId" });
            DropIndex("dbo.BatchEmailPrograms", new[] { "BatchEmailId" });
            DropIndex("dbo.BatchEmailPrograms", new[] { "ZENDALIXProgramId" });
            DropIndex("dbo.BatchEmailConditions", new[] { "PropId" });
            DropIndex("dbo.BatchEmailConditions", new[] { "BatchEmailId" });
            DropTable("dbo.BatchEmailPrograms");
            DropTable("dbo.BatchEmailConditions");
            DropTable("dbo.BatchEmails");
        }
    }
}
