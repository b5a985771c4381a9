/*
 * Replaces the ScoreUsers index created under the column spelling "PropScoreid" with one under
 * "PropScoreId". Down restores the earlier index.
 */
namespace QuareRio.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class propscoreId : DbMigration
    {
        public override void Up()
        {
            DropIndex("dbo.ScoreUsers", new[] { "PropScoreid" });
            CreateIndex("dbo.ScoreUsers", "PropScoreId");
        }
        
        public override void Down()
        {
            DropIndex("dbo.ScoreUsers", new[] { "PropScoreId" });
            CreateIndex("dbo.ScoreUsers", "PropScoreid");
        }
    }
}
