/*
 * Creates or drops dbo.People, each row linked to one dbo.PersonProfile row; Down reverses Up.
 */
namespace QuareRio.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddPeople : DbMigration
    {
        public override void Up()
        {
            // Only MobileNumber and AuthKey are required besides the keys; the other strings may
            // be null. They are capped at 150 characters, while AuthKey allows 50. The foreign key
            // needs dbo.PersonProfile to exist first.
            CreateTable(
                "dbo.People",
                c => new
                    {
                        PeopleId = c.Int(nullable: false, identity: true),
                        PersonProfileId = c.Int(nullable: false),
                        MobileNumber = c.String(nullable: false, maxLength: 150),
                        AuthKey = c.String(nullable: false, maxLength: 50),
                        AdhaarCardNumber = c.String(maxLength: 150),
                        PanCardNumber = c.String(maxLength: 150),
                        EmailID = c.String(maxLength: 150),
                        Etoken = c.String(maxLength: 150),
                    })
                .PrimaryKey(t => t.PeopleId)
                .ForeignKey("dbo.PersonProfile", t => t.PersonProfileId)
                .Index(t => t.PersonProfileId);
            
        }
        
        public override void Down()
        {
            // Reverses Up: foreign key, then index, then table.
            DropForeignKey("dbo.People", "PersonProfileId", "dbo.PersonProfile");
            DropIndex("dbo.People", new[] { "PersonProfileId" });
            DropTable("dbo.People");
        }
    }
}
