namespace QuareRio.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed partial class AddedColumntoAppScoreTable : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.AppScores", "IsScoreTotalDisplayed", c => c.Boolean(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.AppScores", "IsScoreTotalDisplayed");
        }
    }
}
