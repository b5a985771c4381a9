/*
 * Adds two string columns, AlignmentOnScreen and AnswersAlignmentOnScreen, to AppScores; Down
 * drops them, discarding their stored values.
 */
namespace GenericTrackingSystem.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class addedPropertiesForAppScoreAlignment : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.AppScores", "AlignmentOnScreen", c => c.String());
            AddColumn("dbo.AppScores", "AnswersAlignmentOnScreen", c => c.String());
        }
        
        public override void Down()
        {
            // Drops run in the reverse of the order Up added the columns.
            DropColumn("dbo.AppScores", "AnswersAlignmentOnScreen");
            DropColumn("dbo.AppScores", "AlignmentOnScreen");
        }
    }
}
