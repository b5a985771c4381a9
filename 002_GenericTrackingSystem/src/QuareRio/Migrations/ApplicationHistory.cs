namespace QuareRio.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public sealed partial class ApplicationHistory : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ZENDALIXApplication", "Created", c => c.DateTime(nullable: false));
            AddColumn("dbo.ZENDALIXApplication", "CreatedBy", c => c.Int(nullable: false));
            AddColumn("dbo.ZENDALIXApplication", "LastModified", c => c.DateTime(nullable: false));
            AddColumn("dbo.ZENDALIXApplication", "LastModifiedBy", c => c.Int(nullable: false));
            AddColumn("dbo.ZENDALIXApplication", "IsDeleted", c => c.Boolean(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.ZENDALIXApplication", "IsDeleted");
            DropColumn("dbo.ZENDALIXApplication", "LastModifiedBy");
            DropColumn("dbo.ZENDALIXApplication", "LastModified");
            DropColumn("dbo.ZENDALIXApplication", "CreatedBy");
            DropColumn("dbo.ZENDALIXApplication", "Created");
        }
    }
}
