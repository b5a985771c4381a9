/*
 * Adds a string column RefKey to ZENDALIXProgramRefs. Down drops it again, and any values stored
 * in it are lost.
 */
namespace QuareRio.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddrefKeytoProgramRef : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ZENDALIXProgramRefs", "RefKey", c => c.String());
        }
        
        public override void Down()
        {
            DropColumn("dbo.ZENDALIXProgramRefs", "RefKey");
        }
    }
}
