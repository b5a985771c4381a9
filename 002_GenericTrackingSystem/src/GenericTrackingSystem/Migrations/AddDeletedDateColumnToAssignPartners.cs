namespace GenericTrackingSystem.Migrations {
    using System;
    using System.Data.Entity.Migrations;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.4.4")]
    public partial class AddDeletedDateColumnToAssignPartners : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.AssignPartners", "DeletedDate", c => c.DateTime());
        }
        
        public override void Down()
        {
            DropColumn("dbo.AssignPartners", "DeletedDate");
        }
    }
}
