/*
 * Creates a join table that links navigation menu items to people, with each row pairing one
 * Person with one NavMenuItem through foreign keys. It requires both of those tables to exist
 * already. Down undoes the keys, then the indexes, then the table.
 */
namespace QuareRio.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class PersonMenuItems : DbMigration
    {
        public override void Up()
        {
            // Both link columns are required and indexed separately, so lookups by person or by
            // menu item each have an index.
            CreateTable(
                "dbo.UserNavMenuItems",
                c => new
                    {
                        UserNavMenuItemId = c.Int(nullable: false, identity: true),
                        NavMenuItemsId = c.Int(nullable: false),
                        PersonId = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.UserNavMenuItemId)
                .ForeignKey("dbo.NavMenuItem", t => t.NavMenuItemsId)
                .ForeignKey("dbo.Person", t => t.PersonId)
                .Index(t => t.NavMenuItemsId)
                .Index(t => t.PersonId);
            
        }
        
        public override void Down()
        {
            // Dropping both keys first means no constraint still depends on the indexes or columns
            // removed below.
            DropForeignKey("dbo.UserNavMenuItems", "PersonId", "dbo.Person");
            DropForeignKey("dbo.UserNavMenuItems", "NavMenuItemsId", "dbo.NavMenuItem");
            DropIndex("dbo.UserNavMenuItems", new[] { "PersonId" });
            DropIndex("dbo.UserNavMenuItems", new[] { "NavMenuItemsId" });
            // With this table gone, the Person and NavMenuItem tables can be dropped by their own
            // Down methods.
            DropTable("dbo.UserNavMenuItems");
        }
    }
}
