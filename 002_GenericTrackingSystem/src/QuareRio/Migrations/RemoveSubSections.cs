/*
 * Both Up and Down are empty, so applying or reverting this migration changes no schema.
 */
namespace QuareRio.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class RemoveSubSections : DbMigration
    {
        public override void Up()
        {
        }
        
        public override void Down()
        {
        }
    }
}
