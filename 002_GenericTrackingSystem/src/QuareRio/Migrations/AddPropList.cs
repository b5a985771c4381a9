/*
 * Creates the PropList table, a named list keyed by an auto-numbered integer, in Up, and drops it
 * in Down.
 */
namespace QuareRio.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddPropList : DbMigration
    {
        public override void Up()
        {
            // PropListName is a required non-Unicode string capped at 150 characters.
            CreateTable(
                "dbo.PropList",
                c => new
                    {
                        PropListId = c.Int(nullable: false, identity: true),
                        PropListName = c.String(nullable: false, maxLength: 150, unicode: false),
                    })
                .PrimaryKey(t => t.PropListId);
            
        }
        
        public override void Down()
        {
            // SQL Server will not drop this table while a foreign key still references it, so
            // PropListValue must already be gone.
            DropTable("dbo.PropList");
        }
    }
}
