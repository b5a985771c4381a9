/*
 * Both Up and Down are empty, so applying or reverting it leaves the schema unchanged.
 */
namespace QuareRio.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class addProgamExtRef : DbMigration
    {
        public override void Up()
        {
        }
        
        public override void Down()
        {
        }
    }
}
