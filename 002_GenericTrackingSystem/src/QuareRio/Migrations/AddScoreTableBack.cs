namespace QuareRio.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public sealed partial class AddScoreTableBack : DbMigration
    {
        public override void Up()
        {
            DropForeignKey("dbo.Error", "PeopleId", "dbo.People");
            DropIndex("dbo.Error", new[] { "PeopleId" });
            AlterColumn("dbo.Error", "PeopleId", c => c.Int());
            CreateIndex("dbo.Error", "PeopleId");
            AddForeignKey("dbo.Error", "PeopleId", "dbo.People", "PeopleId");
            CreateTable(
                "dbo.AppScoreDataValues",
                c => new
                    {
                        AppScoreDataId = c.Int(nullable: false, identity: true),
                        PropId = c.Int(nullable: false),
                        PeopleId = c.Int(nullable: false),
                        ZendalixApplicationId = c.Int(nullable: false),
                        PlaceNumber = c.Int(nullable: false),
                        Token = c.String(),
                        ReviewType = c.String(),
                        CreatedDate = c.DateTime(),
                        ModifiedDate = c.DateTime(),
                        IsWinterSession = c.Boolean(nullable: false),
                    })
                .PrimaryKey(t => t.AppScoreDataId);
            
            DropForeignKey("dbo.Error", "PeopleId", "dbo.People");
            DropIndex("dbo.Error", new[] { "PeopleId" });
            AlterColumn("dbo.Error", "PeopleId", c => c.Int(nullable: false));
            CreateIndex("dbo.Error", "PeopleId");
            AddForeignKey("dbo.Error", "PeopleId", "dbo.People", "PeopleId", cascadeDelete: true);
        }
        
        public override void Down()
        {
            DropTable("dbo.AppScoreDataValues");
            DropForeignKey("dbo.Error", "PeopleId", "dbo.People");
            DropIndex("dbo.Error", new[] { "PeopleId" });
            AlterColumn("dbo.Error", "PeopleId", c => c.Int(nullable: false));
            CreateIndex("dbo.Error", "PeopleId");
            AddForeignKey("dbo.Error", "PeopleId", "dbo.People", "PeopleId", cascadeDelete: true);
        }
    }
}
