namespace GenericTrackingSystem.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class ListOrientationNameUpdate : DbMigration
    {
        public override void Up()
        {
            // The new column starts null, and AnswerAlignment data is copied into it before
            // the drop.
            AddColumn("dbo.Prop", "ListOrientation", c => c.String());
            Sql("UPDATE dbo.Prop SET ListOrientation = AnswerAlignment");
            DropColumn("dbo.Prop", "AnswerAlignment");
        }
        
        public override void Down()
        {
            AddColumn("dbo.Prop", "AnswerAlignment", c => c.String());
            DropColumn("dbo.Prop", "ListOrientation");
        }
    }
}
