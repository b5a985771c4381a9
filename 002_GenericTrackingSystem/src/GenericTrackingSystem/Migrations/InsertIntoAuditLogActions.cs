/*
 * Data-only migration that seeds an active AuditEmail row into AuditLogActions.
 */
namespace GenericTrackingSystem.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class InsertIntoAuditLogActions : DbMigration
    {
        public override void Up()
        {
            Sql("Insert Into AuditLogActions(ShortName, Description, Active)values('AuditEmail','Audit Email', 1)");
        }
        
        public override void Down()
        {
            // Deletes by ShortName, so every row with that ShortName goes, including any
            // duplicates.
            Sql("Delete from AuditLogActions where ShortName = 'AuditEmail'");
        }
    }
}
