/*
 * Makes People Email unique per Enddate, so rows that differ in Enddate may share an Email.
 */
namespace GenericTrackingSystem.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class peopleUniqueIndexFix : DbMigration
    {
        public override void Up()
        {
            DropIndex("dbo.People", new[] { "Email" });
            CreateIndex("dbo.People", new[] { "Email", "Enddate" }, unique: true, name: "IX_Email");
        }
        
        public override void Down()
        {
            DropIndex("dbo.People", "IX_Email");
            // Rollback fails while two rows share an Email with different Enddate values.
            CreateIndex("dbo.People", "Email", unique: true);
        }
    }
}
