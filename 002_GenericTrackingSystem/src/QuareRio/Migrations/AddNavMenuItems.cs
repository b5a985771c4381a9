/*
 * Creates the navigation menu table and seeds it with three entries. Down drops the table, which
 * also discards those seeded rows.
 */
namespace QuareRio.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddNavMenuItems : DbMigration
    {
        public override void Up()
        {
            // NavMenuItemsId is an identity key, so the inserts below leave it out and the
            // database numbers the rows. Every other column is required, so each insert must
            // supply all four of them.
            CreateTable(
                "dbo.NavMenuItem",
                c => new
                    {
                        NavMenuItemsId = c.Int(nullable: false, identity: true),
                        shortname = c.String(nullable: false, maxLength: 150),
                        href = c.String(nullable: false, maxLength: 512),
                        description = c.String(nullable: false, maxLength: 512),
                        displayorder = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.NavMenuItemsId);

            // These inserts run after CreateTable within the same Up. The displayorder values 1, 2
            // and 3 order System, Program and Application.
            Sql("insert Into NavMenuItem(shortname,description,href,displayorder) values('System','Description for System','system',1)");
            Sql("insert Into NavMenuItem(shortname,description,href,displayorder) values('Program','Description for Program','program',2)");
            Sql("insert Into NavMenuItem(shortname,description,href,displayorder) values('Application','Description for Application','application',3)");
        }
        
        public override void Down()
        {
            // Dropping this table fails while another table still holds a foreign key to it, and
            // PersonMenuItems.Down removes that key.
            DropTable("dbo.NavMenuItem");
        }
    }
}
