namespace QuareRio.Migrations
{
    using System.Data.Entity.Migrations;
    
    public sealed partial class updateRepeatableGrid : DbMigration
    {
        public override void Up()
        {
            DropForeignKey("dbo.GridRepeatable", "ElementClassId", "dbo.ElementClass");
            DropIndex("dbo.GridRepeatable", new[] { "ElementClassId" });
            DropColumn("dbo.GridRepeatable", "ElementClassId");
        }
        
        public override void Down()
        {
            AddColumn("dbo.GridRepeatable", "ElementClassId", c => c.Int());
            CreateIndex("dbo.GridRepeatable", "ElementClassId");
            AddForeignKey("dbo.GridRepeatable", "ElementClassId", "dbo.ElementClass", "ElementClassId");
        }
    }
}
