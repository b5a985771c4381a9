/*
 * Entity Framework migration that creates the AuditLogEmailValues table. Each row stores one
 * email's recipients, subject, body and sender, linked to an audit log entry and a person. Up
 * builds the table with its two foreign keys and indexes, and Down removes them.
 */
namespace GenericTrackingSystem.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddAuditEmailLogValue : DbMigration
    {
        public override void Up()
        {
            // The six email text columns are nullable strings with no length limit. AuditLogId,
            // PeopleId and DateCreated are required.
            CreateTable(
                "dbo.AuditLogEmailValues",
                c => new
                    {
                        AuditLogEmailValueId = c.Int(nullable: false, identity: true),
                        To = c.String(),
                        CC = c.String(),
                        BCC = c.String(),
                        Subject = c.String(),
                        Body = c.String(),
                        FromMailAddress = c.String(),
                        AuditLogId = c.Int(nullable: false),
                        PeopleId = c.Int(nullable: false),
                        DateCreated = c.DateTime(nullable: false),
                    })
                .PrimaryKey(t => t.AuditLogEmailValueId)
                .ForeignKey("dbo.AuditLogs", t => t.AuditLogId)
                .ForeignKey("dbo.People", t => t.PeopleId)
                .Index(t => t.AuditLogId)
                .Index(t => t.PeopleId);
            
        }
        
        public override void Down()
        {
            // Reverses Up in the opposite order: first the constraints, then the indexes, then the
            // table.
            DropForeignKey("dbo.AuditLogEmailValues", "PeopleId", "dbo.People");
            DropForeignKey("dbo.AuditLogEmailValues", "AuditLogId", "dbo.AuditLogs");
            DropIndex("dbo.AuditLogEmailValues", new[] { "PeopleId" });
            DropIndex("dbo.AuditLogEmailValues", new[] { "AuditLogId" });
            DropTable("dbo.AuditLogEmailValues");
        }
    }
}
