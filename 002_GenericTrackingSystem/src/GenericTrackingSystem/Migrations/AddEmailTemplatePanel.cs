/*
 * Creates the EmailTemplatePrograms table, which links an email template to a ZENDALIXProgram row
 * and carries a distribute flag per link, and drops it again on downgrade.
 */
namespace GenericTrackingSystem.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddEmailTemplatePanel : DbMigration
    {
        public override void Up()
        {
            // Both foreign key columns are non-null, so every row must point at an existing email
            // template and program, and each key column gets its own index for lookups from either
            // side.
            CreateTable(
                "dbo.EmailTemplatePrograms",
                c => new
                    {
                        EmailTemplateProgramId = c.Int(nullable: false, identity: true),
                        EmailTemplateId = c.Int(nullable: false),
                        ZENDALIXProgramId = c.Int(nullable: false),
                        IsDistrbuteFlag = c.Boolean(nullable: false),
                    })
                .PrimaryKey(t => t.EmailTemplateProgramId)
                .ForeignKey("dbo.EmailTemplates", t => t.EmailTemplateId)
                .ForeignKey("dbo.ZENDALIXProgram", t => t.ZENDALIXProgramId)
                .Index(t => t.ZENDALIXProgramId)
                .Index(t => t.EmailTemplateId);
        }
        
        public override void Down()
        {
            // Foreign keys and indexes are removed before the table is dropped, undoing what Up
            // built in reverse order.
            DropForeignKey("dbo.EmailTemplatePrograms", "ZENDALIXProgramId", "dbo.ZENDALIXProgram");
            DropForeignKey("dbo.EmailTemplatePrograms", "EmailTemplateId", "dbo.EmailTemplates");
            DropIndex("dbo.EmailTemplatePrograms", new[] { "EmailTemplateId" });
            DropIndex("dbo.EmailTemplatePrograms", new[] { "ZENDALIXProgramId" });
            DropTable("dbo.EmailTemplatePrograms");
        }
    }
}
