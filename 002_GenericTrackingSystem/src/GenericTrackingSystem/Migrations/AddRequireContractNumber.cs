/*
 * Adds a required boolean RequireContractNumber column to dbo.ZENDALIXProgram, and drops it on
 * rollback.
 */
using System;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.Migrations;

namespace GenericTrackingSystem.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddRequireContractNumber : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ZENDALIXProgram", "RequireContractNumber", c => c.Boolean(nullable: false));
        }
        
        public override void Down()
        {
            // Dropping the column loses the flag set for each program, and running Up again does
            // not bring those values back.
            DropColumn("dbo.ZENDALIXProgram", "RequireContractNumber");
        }
    }
}
