namespace GenericTrackingSystem.Migrations {
    using System;
    using System.Data.Entity.Migrations;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.4.4")]
    public partial class AddCreatedAndActiveColumnsToAssignPartner : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.AssignPartners", "Created", c => c.DateTime(nullable: false));
            AddColumn("dbo.AssignPartners", "CreatedBy", c => c.Int(nullable: false));
            AddColumn("dbo.AssignPartners", "Active", c => c.Boolean(nullable: false));
            AddColumn("dbo.AssignPartners", "DeletedBy", c => c.Int());
        }
        
        public override void Down()
        {
            DropColumn("dbo.AssignPartners", "DeletedBy");
            DropColumn("dbo.AssignPartners", "Active");
            DropColumn("dbo.AssignPartners", "CreatedBy");
            DropColumn("dbo.AssignPartners", "Created");
        }
    }
}
