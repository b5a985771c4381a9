namespace GenericTrackingSystem.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public sealed partial class AddIsDeletedToZENDALIXApplication : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ZENDALIXApplication", "IsDeleted", c => c.Boolean(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.ZENDALIXApplication", "IsDeleted");
        }
    }
}
