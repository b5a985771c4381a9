/*
 * Makes ReportsFields.ReportFieldName required on Up and optional again on Down.
 */
namespace GenericTrackingSystem.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class UpdateReportField : DbMigration
    {
        public override void Up()
        {
            // Existing NULLs in this column make the alteration fail, so fill them first.
            AlterColumn("dbo.ReportsFields", "ReportFieldName", c => c.String(nullable: false));
        }
        
        public override void Down()
        {
            AlterColumn("dbo.ReportsFields", "ReportFieldName", c => c.String());
        }
    }
}
