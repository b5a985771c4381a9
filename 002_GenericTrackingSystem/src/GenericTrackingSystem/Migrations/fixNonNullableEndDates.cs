/*
 * Makes the EndDate column of the mail merge field and report tables nullable in Up, and
 * non-nullable again in Down. Each direction drops the unique indexes that include EndDate, alters
 * the columns, then recreates the indexes with the same names and key columns.
 */
namespace GenericTrackingSystem.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class fixNonNullableEndDates : DbMigration
    {
        public override void Up()
        {
            // Both indexes include EndDate, so they are dropped before the column changes and
            // rebuilt afterwards.
            DropIndex("dbo.MailMergeFields", "IX_MMF_ReportFieldPropEnd");
            DropIndex("dbo.MailMergeReports", "IX_MMR_ReportTemplateEnd");
            AlterColumn("dbo.MailMergeFields", "EndDate", c => c.DateTime());
            AlterColumn("dbo.MailMergeReports", "EndDate", c => c.DateTime());
            CreateIndex("dbo.MailMergeFields", new[] { "MailMergeReportId", "TemplateFieldName", "PropId", "EndDate" }, unique: true, name: "IX_MMF_ReportFieldPropEnd");
            CreateIndex("dbo.MailMergeReports", new[] { "CustomReportId", "TemplateFileName", "EndDate" }, unique: true, name: "IX_MMR_ReportTemplateEnd");
        }
        
        public override void Down()
        {
            DropIndex("dbo.MailMergeReports", "IX_MMR_ReportTemplateEnd");
            DropIndex("dbo.MailMergeFields", "IX_MMF_ReportFieldPropEnd");
            // Reverting to non-nullable fails if any row still holds a NULL EndDate.
            AlterColumn("dbo.MailMergeReports", "EndDate", c => c.DateTime(nullable: false));
            AlterColumn("dbo.MailMergeFields", "EndDate", c => c.DateTime(nullable: false));
            CreateIndex("dbo.MailMergeReports", new[] { "CustomReportId", "TemplateFileName", "EndDate" }, unique: true, name: "IX_MMR_ReportTemplateEnd");
            CreateIndex("dbo.MailMergeFields", new[] { "MailMergeReportId", "TemplateFieldName", "PropId", "EndDate" }, unique: true, name: "IX_MMF_ReportFieldPropEnd");
        }
    }
}
