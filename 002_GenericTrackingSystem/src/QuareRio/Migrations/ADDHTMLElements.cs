/*
 * Adds a dbo.HTMLElement table with an auto-numbered primary key and two required text columns,
 * and drops it again on rollback.
 */
namespace QuareRio.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class ADDHTMLElements : DbMigration
    {
        public override void Up()
        {
            // Each string uses maxLength 50 and unicode: false, which gives a 50-character
            // non-Unicode column.
            CreateTable(
                "dbo.HTMLElement",
                c => new
                    {
                        HTMLElementId = c.Int(nullable: false, identity: true),
                        HTMLPropElementXml = c.String(nullable: false, maxLength: 50, unicode: false),
                        HTMLObject = c.String(nullable: false, maxLength: 50, unicode: false),
                    })
                .PrimaryKey(t => t.HTMLElementId);
        }
        
        public override void Down()
        {
            DropTable("dbo.HTMLElement");
        }
    }
}
