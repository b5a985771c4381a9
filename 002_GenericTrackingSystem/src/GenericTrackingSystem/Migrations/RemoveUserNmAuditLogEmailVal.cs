/*
 * Migration that removes the UserName column from dbo.AuditLogEmailValues and restores it on
 * rollback.
 */
using System;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Builders;
using System.Data.Entity.Infrastructure.Annotations;
using System.Data.Entity.Migrations.Model;

namespace GenericTrackingSystem.Migrations
{
    public partial class RemoveUserNmAuditLogEmailVal : DbMigration
    {
        public override void Up()
        {
            DropColumn("dbo.AuditLogEmailValues", "UserName");
        }
        
        public override void Down()
        {
            // The restored column is a nullable string, and the values dropped by Up are not
            // brought back.
            AddColumn("dbo.AuditLogEmailValues", "UserName", c => c.String());
        }
    }
}
