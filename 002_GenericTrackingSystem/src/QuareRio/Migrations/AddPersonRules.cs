/*
 * Adds dbo.PersonRules, which holds two required flags, IsAdmin and IsZENDALIXAdmin, for a
 * dbo.Person row, and Down drops the foreign key, the index and the table in that order.
 */
namespace QuareRio.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddPersonRules : DbMigration
    {
        public override void Up()
        {
            // PersonId gets a plain, non-unique index, so the schema lets one person have several
            // rule rows, each with its own PersonRulesId.
            CreateTable(
                "dbo.PersonRules",
                c => new
                    {
                        PersonRulesId = c.Int(nullable: false, identity: true),
                        PersonId = c.Int(nullable: false),
                        IsAdmin = c.Boolean(nullable: false),
                        IsZENDALIXAdmin = c.Boolean(nullable: false),
                    })
                .PrimaryKey(t => t.PersonRulesId)
                .ForeignKey("dbo.Person", t => t.PersonId)
                .Index(t => t.PersonId);
            
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.PersonRules", "PersonId", "dbo.Person");
            DropIndex("dbo.PersonRules", new[] { "PersonId" });
            DropTable("dbo.PersonRules");
        }
    }
}
