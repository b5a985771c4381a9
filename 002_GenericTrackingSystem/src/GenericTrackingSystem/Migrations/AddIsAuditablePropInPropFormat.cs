/*
 * Adds a required boolean IsAuditable column to dbo.PropFormats, and drops it on rollback.
 */
using System;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.Migrations;

namespace GenericTrackingSystem.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddIsAuditablePropInPropFormat : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.PropFormats", "IsAuditable", c => c.Boolean(nullable: false));
        }
        
        public override void Down()
        {
            // Rolling back discards the stored IsAuditable flags, and running Up again does not
            // restore them.
            DropColumn("dbo.PropFormats", "IsAuditable");
        }
    }
}
