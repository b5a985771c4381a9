/*
 * Adds three audit tables to the schema and removes them again. Up creates AuditLogActions, then
 * AuditLogs, which points at it and at three tables from earlier migrations, then AuditLogValues,
 * which points at AuditLogs and People. Down takes the same objects apart in reverse: foreign keys
 * first, then indexes, then tables. The other part of this partial class supplies the migration Id
 * and the stored target model.
 */
namespace GenericTrackingSystem.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddAuditLogEntities : DbMigration
    {
        /// <summary>
        /// Each table is created only after every table its foreign keys point at.
        /// </summary>
        public override void Up()
        {
            // This table has no foreign keys, so it can go first. Only Active is required; the two
            // text columns accept null.
            CreateTable(
                "dbo.AuditLogActions",
                c => new
                    {
                        AuditLogActionId = c.Int(nullable: false, identity: true),
                        AuditLogAction = c.String(),
                        Description = c.String(),
                        Active = c.Boolean(nullable: false),
                    })
                .PrimaryKey(t => t.AuditLogActionId);
            
            // Created after AuditLogActions because its foreign key to that table needs the target
            // to exist. ZENDALIXApplication, ZENDALIXProgram and People must already exist from earlier
            // migrations; every key here is non-nullable, so each entry requires all four
            // references.
            CreateTable(
                "dbo.AuditLogs",
                c => new
                    {
                        AuditLogId = c.Int(nullable: false, identity: true),
                        AuditLogActionId = c.Int(nullable: false),
                        PeopleId = c.Int(nullable: false),
                        ZENDALIXApplicationId = c.Int(nullable: false),
                        ZENDALIXProgramId = c.Int(nullable: false),
                        Timestamp = c.DateTime(nullable: false),
                    })
                .PrimaryKey(t => t.AuditLogId)
                .ForeignKey("dbo.ZENDALIXApplication", t => t.ZENDALIXApplicationId)
                .ForeignKey("dbo.AuditLogActions", t => t.AuditLogActionId)
                .ForeignKey("dbo.People", t => t.PeopleId)
                .ForeignKey("dbo.ZENDALIXProgram", t => t.ZENDALIXProgramId)
                .Index(t => t.AuditLogActionId)
                .Index(t => t.PeopleId)
                .Index(t => t.ZENDALIXApplicationId)
                .Index(t => t.ZENDALIXProgramId);
            
            // This table is created last because it references AuditLogs. RecordId is declared
            // without nullable: false, so it accepts null. AuditLogId and PeopleId are required,
            // so every value row belongs to one log entry and one person.
            CreateTable(
                "dbo.AuditLogValues",
                c => new
                    {
                        AuditLogValueId = c.Int(nullable: false, identity: true),
                        TableName = c.String(),
                        RecordId = c.Int(),
                        ColumnName = c.String(),
                        OldValue = c.String(),
                        NewValue = c.String(),
                        Description = c.String(),
                        AuditLogId = c.Int(nullable: false),
                        PeopleId = c.Int(nullable: false),
                        Timestamp = c.DateTime(nullable: false),
                    })
                .PrimaryKey(t => t.AuditLogValueId)
                .ForeignKey("dbo.AuditLogs", t => t.AuditLogId)
                .ForeignKey("dbo.People", t => t.PeopleId)
                .Index(t => t.AuditLogId)
                .Index(t => t.PeopleId);
            
        }
        
        /// <summary>
        /// Undoes Up, dropping only objects this migration created.
        /// </summary>
        public override void Down()
        {
            // All six constraints go first, because a table cannot be dropped while a foreign key
            // still references it or is declared on it.
            DropForeignKey("dbo.AuditLogs", "ZENDALIXProgramId", "dbo.ZENDALIXProgram");
            DropForeignKey("dbo.AuditLogs", "PeopleId", "dbo.People");
            DropForeignKey("dbo.AuditLogValues", "PeopleId", "dbo.People");
            DropForeignKey("dbo.AuditLogValues", "AuditLogId", "dbo.AuditLogs");
            DropForeignKey("dbo.AuditLogs", "AuditLogActionId", "dbo.AuditLogActions");
            DropForeignKey("dbo.AuditLogs", "ZENDALIXApplicationId", "dbo.ZENDALIXApplication");
            // These are the indexes Up added on each foreign-key column.
            DropIndex("dbo.AuditLogValues", new[] { "PeopleId" });
            DropIndex("dbo.AuditLogValues", new[] { "AuditLogId" });
            DropIndex("dbo.AuditLogs", new[] { "ZENDALIXProgramId" });
            DropIndex("dbo.AuditLogs", new[] { "ZENDALIXApplicationId" });
            DropIndex("dbo.AuditLogs", new[] { "PeopleId" });
            DropIndex("dbo.AuditLogs", new[] { "AuditLogActionId" });
            // Tables are dropped child before parent. AuditLogValues references AuditLogs, which
            // references AuditLogActions. People and the ZENDALIX tables stay in place.
            DropTable("dbo.AuditLogValues");
            DropTable("dbo.AuditLogs");
            DropTable("dbo.AuditLogActions");
        }
    }
}
