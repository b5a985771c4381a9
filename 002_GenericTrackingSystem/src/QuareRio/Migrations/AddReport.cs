/*
 * Creates the Report table with an auto-numbered key and a required non-Unicode title of up to 50
 * characters; rollback drops it.
 */
namespace QuareRio.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddReport : DbMigration
    {
        public override void Up()
        {
            CreateTable(
                "dbo.Report",
                c => new
                    {
                        ReportId = c.Int(nullable: false, identity: true),
                        Title = c.String(nullable: false, maxLength: 50, unicode: false),
                    })
                .PrimaryKey(t => t.ReportId);
        }
        
        /// <summary>
        /// Removes the table along with any report rows it holds.
        /// </summary>
        public override void Down()
        {
            DropTable("dbo.Report");
        }
    }
}
