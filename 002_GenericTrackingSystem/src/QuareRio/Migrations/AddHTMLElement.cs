/*
 * Creates the dbo.HTMLElement table, keyed by an identity HTMLElementID, and drops it on rollback.
 */
namespace QuareRio.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddHTMLElement : DbMigration
    {
        public override void Up()
        {
            // Name allows 50 characters and Description 255; neither is nullable, so every insert
            // must supply both.
            CreateTable(
                "dbo.HTMLElement",
                c => new
                    {
                        HTMLElementID = c.Int(nullable: false, identity: true),
                        Name = c.String(nullable: false, maxLength: 50),
                        Description = c.String(nullable: false, maxLength: 255),
                    })
                .PrimaryKey(t => t.HTMLElementID);
            
        }
        
        public override void Down()
        {
            // Dropping the table discards all of its rows.
            DropTable("dbo.HTMLElement");
        }
    }
}
