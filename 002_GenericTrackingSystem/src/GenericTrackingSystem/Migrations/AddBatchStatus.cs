/*
 * Entity Framework 6 migration that adds a table of batch status rows and removes it again on
 * rollback.
 */
using System;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Builders;
using System.Data.Entity.Infrastructure.Annotations;
using System.Data.Entity.Migrations.Model;

namespace GenericTrackingSystem.Migrations
{
    public partial class AddBatchStatus : DbMigration
    {
        public override void Up()
        {
            // Creates dbo.BatchStatus keyed by an identity integer; the integer and date columns
            // are non-nullable, so every insert must supply them, while the four string columns
            // accept null.
            CreateTable(
                "dbo.BatchStatus",
                c => new
                {
                    BatchStatusId = c.Int(nullable: false, identity: true),
                    CreatedBy = c.String(),
                    CreatedDate = c.DateTime(nullable: false),
                    ModifiedDate = c.DateTime(nullable: false),
                    StatusDescription = c.String(),
                    JSONData = c.String(),
                    TotalCount = c.Int(nullable: false),
                    CurrentTime = c.DateTime(nullable: false),
                    BatchThreadId = c.Int(nullable: false),
                    AddDate = c.DateTime(nullable: false)
                })
                .PrimaryKey(t => t.BatchStatusId);
        }
        
        public override void Down()
        {
            // Dropping the table deletes every stored row, so rolling back loses all batch status
            // data.
            DropTable("dbo.BatchStatus");
        }
    }
}
