/*
 * Creates the Person table and inserts three accounts, each an email with a password value. Down
 * drops the table together with those rows.
 */
namespace QuareRio.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddPersonWithData : DbMigration
    {
        public override void Up()
        {
            // PersonId is an identity key that the inserts omit. Email and password are required
            // and capped at 150 characters.
            CreateTable(
                "dbo.Person",
                c => new
                    {
                        PersonId = c.Int(nullable: false, identity: true),
                        Email = c.String(nullable: false, maxLength: 150),
                        password = c.String(nullable: false, maxLength: 150),
                    })
                .PrimaryKey(t => t.PersonId);

            // The seeded rows get identity PersonIds, which PersonSessions and UserNavMenuItems
            // later reference.
            Sql("insert into Person(Email,password) values('guest@users.example','PASSWORD_PLACEHOLDER')");
            Sql("insert into Person(Email,password) values('admin@users.example','PASSWORD_PLACEHOLDER')");
            Sql("insert into Person(Email,password) values('test@users.example','PASSWORD_PLACEHOLDER')");
        }
        
        public override void Down()
        {
            // Both referencing tables' foreign keys must be gone before this drop can succeed.
            DropTable("dbo.Person");
        }
    }
}
