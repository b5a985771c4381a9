/*
 * Creates the dbo.PropScoreValues table, which has an identity key plus one required integer, and
 * drops it in Down; the table has no foreign key to dbo.PropScore or any other table.
 */
namespace QuareRio.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class Fix5 : DbMigration
    {
        public override void Up()
        {
            CreateTable(
                "dbo.PropScoreValues",
                c => new
                    {
                        PropScoreValueId = c.Int(nullable: false, identity: true),
                        PropScorevalue = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.PropScoreValueId);
            
        }
        
        public override void Down()
        {
            DropTable("dbo.PropScoreValues");
        }
    }
}
