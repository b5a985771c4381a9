/*
 * Adds a nullable string Action column to dbo.WorkflowAuditLogs; Down drops it, discarding any
 * values stored there.
 */
namespace GenericTrackingSystem.Migrations {
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class _7934JLAddActionColumn_WorkflowAuditLog : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.WorkflowAuditLogs", "Action", c => c.String());
        }
        
        public override void Down()
        {
            DropColumn("dbo.WorkflowAuditLogs", "Action");
        }
    }
}
