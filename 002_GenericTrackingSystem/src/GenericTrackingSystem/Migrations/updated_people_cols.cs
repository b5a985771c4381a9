/*
 * Adds non-nullable CreatedById and LastUpdatedById integer columns to People, with no index or
 * foreign key; Down drops them in reverse order.
 */
namespace GenericTrackingSystem.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class updated_people_cols : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.People", "CreatedById", c => c.Int(nullable: false));
            AddColumn("dbo.People", "LastUpdatedById", c => c.Int(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.People", "LastUpdatedById");
            DropColumn("dbo.People", "CreatedById");
        }
    }
}
