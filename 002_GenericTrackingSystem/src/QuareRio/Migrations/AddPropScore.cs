/*
 * Creates the dbo.PropScore table in Up and drops it, with all its rows, in Down.
 */
namespace QuareRio.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddPropScore : DbMigration
    {
        public override void Up()
        {
            // PropScoreId is an identity primary key filled in by the database; name and
            // description are required strings capped at 50 and 512 characters.
            CreateTable(
                "dbo.PropScore",
                c => new
                    {
                        PropScoreId = c.Int(nullable: false, identity: true),
                        PropScoreName = c.String(nullable: false, maxLength: 50),
                        PropScoreDescription = c.String(nullable: false, maxLength: 512),
                    })
                .PrimaryKey(t => t.PropScoreId);
            
        }
        
        public override void Down()
        {
            DropTable("dbo.PropScore");
        }
    }
}
