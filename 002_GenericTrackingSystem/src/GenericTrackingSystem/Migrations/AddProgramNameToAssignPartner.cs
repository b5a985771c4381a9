namespace GenericTrackingSystem.Migrations {
    using System;
    using System.Data.Entity.Migrations;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.4.4")]
    public partial class AddProgramNameToAssignPartner : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.AssignPartners", "EsaProgramName", c => c.String());
        }
        
        public override void Down()
        {
            DropColumn("dbo.AssignPartners", "EsaProgramName");
        }
    }
}
