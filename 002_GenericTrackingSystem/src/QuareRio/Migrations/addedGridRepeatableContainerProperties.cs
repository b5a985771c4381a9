/*
 * Renames the container property table to its singular form, and Down renames it back. Both
 * directions leave the columns, keys and indexes as they were.
 */
namespace QuareRio.Migrations
{
    using System.Data.Entity.Migrations;
    
    public sealed partial class addedGridRepeatableContainerProperties : DbMigration
    {
        public override void Up()
        {
            RenameTable(name: "dbo.GridRepeatableContainerProperties", newName: "GridRepeatableContainerProperty");
        }
        
        public override void Down()
        {
            RenameTable(name: "dbo.GridRepeatableContainerProperty", newName: "GridRepeatableContainerProperties");
        }
    }
}
