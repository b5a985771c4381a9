/*
 * Defines an Entity Framework migration that adds two mail-merge tables: MailMergeReports, which
 * ties a template file to a custom report, and MailMergeFields, which maps a template field name
 * to a Prop row within one report. Up creates both tables with their keys and indexes, and Down
 * removes them in reverse dependency order. Both tables carry audit columns, CreatedById and
 * LastUpdatedById, as required foreign keys into People.
 */
namespace GenericTrackingSystem.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class mailMergeTables : DbMigration
    {
        public override void Up()
        {
            // The composite unique index lets the same report, field name and Prop appear more
            // than once only with different EndDate values. For example, a second row for the same
            // field is allowed if its EndDate is later than the first row's. TemplateFieldName is
            // nullable and limited to 40 characters.
            CreateTable(
                "dbo.MailMergeFields",
                c => new
                    {
                        MailMergeFieldId = c.Int(nullable: false, identity: true),
                        MailMergeReportId = c.Int(nullable: false),
                        TemplateFieldName = c.String(maxLength: 40),
                        PropId = c.Int(nullable: false),
                        EndDate = c.DateTime(nullable: false),
                        CreatedById = c.Int(nullable: false),
                        CreatedDateTime = c.DateTime(nullable: false),
                        LastUpdatedById = c.Int(nullable: false),
                        LastUpdatedDateTime = c.DateTime(nullable: false),
                    })
                .PrimaryKey(t => t.MailMergeFieldId)
                .ForeignKey("dbo.People", t => t.CreatedById)
                .ForeignKey("dbo.People", t => t.LastUpdatedById)
                .ForeignKey("dbo.MailMergeReports", t => t.MailMergeReportId)
                .ForeignKey("dbo.Prop", t => t.PropId)
                .Index(t => new { t.MailMergeReportId, t.TemplateFieldName, t.PropId, t.EndDate }, unique: true, name: "IX_MMF_ReportFieldPropEnd")
                .Index(t => t.CreatedById)
                .Index(t => t.LastUpdatedById);
            
            // The unique index works the same way: one template file per custom report for each
            // EndDate. CustomReportId is required.
            CreateTable(
                "dbo.MailMergeReports",
                c => new
                    {
                        MailMergeReportId = c.Int(nullable: false, identity: true),
                        CustomReportId = c.Int(nullable: false),
                        TemplateFileName = c.String(maxLength: 40),
                        EndDate = c.DateTime(nullable: false),
                        CreatedById = c.Int(nullable: false),
                        CreatedDateTime = c.DateTime(nullable: false),
                        LastUpdatedById = c.Int(nullable: false),
                        LastUpdatedDateTime = c.DateTime(nullable: false),
                    })
                .PrimaryKey(t => t.MailMergeReportId)
                .ForeignKey("dbo.People", t => t.CreatedById)
                .ForeignKey("dbo.CustomReports", t => t.CustomReportId)
                .ForeignKey("dbo.People", t => t.LastUpdatedById)
                .Index(t => new { t.CustomReportId, t.TemplateFileName, t.EndDate }, unique: true, name: "IX_MMR_ReportTemplateEnd")
                .Index(t => t.CreatedById)
                .Index(t => t.LastUpdatedById);
            
        }
        
        public override void Down()
        {
            // Foreign keys are dropped first because MailMergeFields still references
            // MailMergeReports, and People, Prop and CustomReports reference both tables through
            // constraints.
            DropForeignKey("dbo.MailMergeFields", "PropId", "dbo.Prop");
            DropForeignKey("dbo.MailMergeFields", "MailMergeReportId", "dbo.MailMergeReports");
            DropForeignKey("dbo.MailMergeReports", "LastUpdatedById", "dbo.People");
            DropForeignKey("dbo.MailMergeReports", "CustomReportId", "dbo.CustomReports");
            DropForeignKey("dbo.MailMergeReports", "CreatedById", "dbo.People");
            DropForeignKey("dbo.MailMergeFields", "LastUpdatedById", "dbo.People");
            DropForeignKey("dbo.MailMergeFields", "CreatedById", "dbo.People");
            // Single-column indexes are identified by their column, while the custom composite
            // indexes must be dropped by the names given in Up.
            DropIndex("dbo.MailMergeReports", new[] { "LastUpdatedById" });
            DropIndex("dbo.MailMergeReports", new[] { "CreatedById" });
            DropIndex("dbo.MailMergeReports", "IX_MMR_ReportTemplateEnd");
            DropIndex("dbo.MailMergeFields", new[] { "LastUpdatedById" });
            DropIndex("dbo.MailMergeFields", new[] { "CreatedById" });
            DropIndex("dbo.MailMergeFields", "IX_MMF_ReportFieldPropEnd");
            // This drop succeeds because the key from MailMergeFields to MailMergeReports was
            // already removed above.
            DropTable("dbo.MailMergeReports");
            DropTable("dbo.MailMergeFields");
        }
    }
}
