namespace GenericTrackingSystem.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.4.4")]
    public sealed partial class AddErrorContextColumns : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.Error", "Username", c => c.String());
            AddColumn("dbo.Error", "HttpMethod", c => c.String());
            AddColumn("dbo.Error", "RequestUrl", c => c.String());
            AddColumn("dbo.Error", "Parameters", c => c.String());
            AddColumn("dbo.Error", "MachineName", c => c.String());
            AddColumn("dbo.Error", "UserAgent", c => c.String());
            AddColumn("dbo.Error", "IPAddress", c => c.String());
            AddColumn("dbo.Error", "ControllerName", c => c.String());
            AddColumn("dbo.Error", "ActionName", c => c.String());
        }
        
        public override void Down()
        {
            DropColumn("dbo.Error", "ActionName");
            DropColumn("dbo.Error", "ControllerName");
            DropColumn("dbo.Error", "IPAddress");
            DropColumn("dbo.Error", "UserAgent");
            DropColumn("dbo.Error", "MachineName");
            DropColumn("dbo.Error", "Parameters");
            DropColumn("dbo.Error", "RequestUrl");
            DropColumn("dbo.Error", "HttpMethod");
            DropColumn("dbo.Error", "Username");
        }
    }
}
