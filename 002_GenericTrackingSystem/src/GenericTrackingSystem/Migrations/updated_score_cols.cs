/*
 * Removes the CreatedOn and UpdatedOn timestamps from AppAnswers, AppScoreDataValues and
 * AppScores.
 */
namespace GenericTrackingSystem.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class updated_score_cols : DbMigration
    {
        public override void Up()
        {
            // Dropping the columns discards their stored values.
            DropColumn("dbo.AppAnswers", "CreatedOn");
            DropColumn("dbo.AppAnswers", "UpdatedOn");
            DropColumn("dbo.AppScoreDataValues", "CreatedOn");
            DropColumn("dbo.AppScoreDataValues", "UpdatedOn");
            DropColumn("dbo.AppScores", "CreatedOn");
            DropColumn("dbo.AppScores", "UpdatedOn");
        }
        
        public override void Down()
        {
            // Rollback re-adds the columns as nullable DateTime, so every existing row gets null
            // rather than its former timestamp; the tables are handled in the reverse of Up's
            // order.
            AddColumn("dbo.AppScores", "UpdatedOn", c => c.DateTime());
            AddColumn("dbo.AppScores", "CreatedOn", c => c.DateTime());
            AddColumn("dbo.AppScoreDataValues", "UpdatedOn", c => c.DateTime());
            AddColumn("dbo.AppScoreDataValues", "CreatedOn", c => c.DateTime());
            AddColumn("dbo.AppAnswers", "UpdatedOn", c => c.DateTime());
            AddColumn("dbo.AppAnswers", "CreatedOn", c => c.DateTime());
        }
    }
}
