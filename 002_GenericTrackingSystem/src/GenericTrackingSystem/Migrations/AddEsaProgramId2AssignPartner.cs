namespace GenericTrackingSystem.Migrations {
    using System.Data.Entity.Migrations;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.4.4")]
    public partial class AddEsaProgramId2AssignPartner : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.AssignPartners", "EsaProgramId", c => c.Int(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.AssignPartners", "EsaProgramId");
        }
    }
}
