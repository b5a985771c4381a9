/*
 * Makes Email unique in dbo.People through a unique index; Up fails if existing rows already share
 * an Email.
 */
namespace QuareRio.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class UniqueConstraintPeople : DbMigration
    {
        public override void Up()
        {
            CreateIndex("dbo.People", "Email", unique: true);
        }
        
        public override void Down()
        {
            DropIndex("dbo.People", new[] { "Email" });
        }
    }
}
