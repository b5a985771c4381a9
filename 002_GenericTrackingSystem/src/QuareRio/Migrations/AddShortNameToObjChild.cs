/*
 * Adds an optional ShortName column of up to 50 characters to dbo.ObjChilds, and Down drops it
 * along with its values.
 */
namespace QuareRio.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddShortNameToObjChild : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ObjChilds", "ShortName", c => c.String(maxLength: 50));
        }
        
        public override void Down()
        {
            DropColumn("dbo.ObjChilds", "ShortName");
        }
    }
}
