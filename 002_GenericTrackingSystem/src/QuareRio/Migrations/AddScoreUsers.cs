/*
 * Entity Framework migration that creates the ScoreUsers table, where each row ties one
 * ZENDALIXApplication, one person, one PropScore and one PropScoreValue together through required
 * foreign keys. Each of the four link columns also gets its own index. Down undoes Up in reverse
 * order: it drops the constraints first, then the indexes, and finally the table.
 */
namespace QuareRio.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddScoreUsers : DbMigration
    {
        public override void Up()
        {
            // All four link columns are non-nullable, so a row can only be inserted once its
            // application, person, score and score value rows exist. ScoreUserId is an identity
            // column whose value the database assigns.
            CreateTable(
                "dbo.ScoreUsers",
                c => new
                    {
                        ScoreUserId = c.Int(nullable: false, identity: true),
                        ZENDALIXApplicationId = c.Int(nullable: false),
                        PeopleId = c.Int(nullable: false),
                        PropScoreid = c.Int(nullable: false),
                        PropScoreValueId = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.ScoreUserId)
                .ForeignKey("dbo.ZENDALIXApplication", t => t.ZENDALIXApplicationId)
                .ForeignKey("dbo.People", t => t.PeopleId)
                .ForeignKey("dbo.PropScore", t => t.PropScoreid)
                .ForeignKey("dbo.PropScoreValues", t => t.PropScoreValueId)
                .Index(t => t.PeopleId)
                .Index(t => t.PropScoreid)
                .Index(t => t.PropScoreValueId)
                .Index(t => t.ZENDALIXApplicationId);
            
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.ScoreUsers", "PropScoreValueId", "dbo.PropScoreValues");
            DropForeignKey("dbo.ScoreUsers", "PropScoreid", "dbo.PropScore");
            DropForeignKey("dbo.ScoreUsers", "PeopleId", "dbo.People");
            DropForeignKey("dbo.ScoreUsers", "ZENDALIXApplicationId", "dbo.ZENDALIXApplication");
            DropIndex("dbo.ScoreUsers", new[] { "ZENDALIXApplicationId" });
            DropIndex("dbo.ScoreUsers", new[] { "PropScoreValueId" });
            // This index uses the spelling "PropScoreid", as it was created in Up.
            DropIndex("dbo.ScoreUsers", new[] { "PropScoreid" });
            DropIndex("dbo.ScoreUsers", new[] { "PeopleId" });
            DropTable("dbo.ScoreUsers");
        }
    }
}
