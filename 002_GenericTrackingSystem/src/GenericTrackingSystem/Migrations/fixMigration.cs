namespace GenericTrackingSystem.Migrations
{
    using System.Data.Entity.Migrations;
    
    public sealed partial class fixMigration : DbMigration
    {
        public override void Up()
        {
        }
        
        public override void Down()
        {
        }
    }
}
