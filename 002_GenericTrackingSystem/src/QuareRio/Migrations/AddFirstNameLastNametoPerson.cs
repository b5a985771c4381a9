/*
 * Adds two required FirstName and LastName columns to dbo.Person in Up, and Down removes them in
 * the reverse order.
 */
namespace QuareRio.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddFirstNameLastNametoPerson : DbMigration
    {
        public override void Up()
        {
            // With unicode set to false, each name is stored as a non-Unicode string of at most
            // 150 characters.
            AddColumn("dbo.Person", "FirstName", c => c.String(nullable: false, maxLength: 150, unicode: false));
            AddColumn("dbo.Person", "LastName", c => c.String(nullable: false, maxLength: 150, unicode: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.Person", "LastName");
            DropColumn("dbo.Person", "FirstName");
        }
    }
}
