namespace QuareRio.Migrations
{
    using System.Data.Entity.Migrations;
    
    public sealed partial class AddedPropDisplayFields1 : DbMigration
    {
        public override void Up()
        {
            DropIndex("dbo.PropDisplay", new[] { "PropId" });
            DropIndex("dbo.PropDisplay", new[] { "ZENDALIXProgramId" });
            CreateIndex("dbo.PropDisplay", new[] { "PropId", "ZENDALIXProgramId" }, unique: true, name: "IX_PropProgram");
        }
        
        public override void Down()
        {
            DropIndex("dbo.PropDisplay", "IX_PropProgram");
            CreateIndex("dbo.PropDisplay", "ZENDALIXProgramId");
            CreateIndex("dbo.PropDisplay", "PropId");
        }
    }
}
