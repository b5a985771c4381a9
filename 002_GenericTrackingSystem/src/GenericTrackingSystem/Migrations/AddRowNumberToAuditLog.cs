/*
 * Adds an integer RowNumber column to dbo.AuditLogs, and Down drops it.
 */
namespace GenericTrackingSystem.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class AddRowNumberToAuditLog : DbMigration
    {
        public override void Up()
        {
            // The column is nullable, so existing rows simply hold NULL.
            AddColumn("dbo.AuditLogs", "RowNumber", c => c.Int());
        }
        
        public override void Down()
        {
            DropColumn("dbo.AuditLogs", "RowNumber");
        }
    }
}
