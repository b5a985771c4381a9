/*
 * Creates the ZENDALIXPropTransActions lookup table and seeds it with three action names. Down
 * drops the table along with those rows.
 */
namespace QuareRio.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddPropTransActionsWithValue : DbMigration
    {
        public override void Up()
        {
            CreateTable(
                "dbo.ZENDALIXPropTransActions",
                c => new
                    {
                        ZENDALIXPropTransActionId = c.Int(nullable: false, identity: true),
                        shortname = c.String(),
                    })
                .PrimaryKey(t => t.ZENDALIXPropTransActionId);
            
            // The inserts give only shortname, so the identity column numbers the rows in order.
            // On the new empty table they get ids 1, 2 and 3.
            Sql("insert into ZENDALIXPropTransActions(shortname) values('Read-Only')");
            Sql("insert into ZENDALIXPropTransActions(shortname) values('Write-Back')");
            Sql("insert into ZENDALIXPropTransActions(shortname) values('Read and Write')");
        }
        
        public override void Down()
        {
            DropTable("dbo.ZENDALIXPropTransActions");
        }
    }
}
