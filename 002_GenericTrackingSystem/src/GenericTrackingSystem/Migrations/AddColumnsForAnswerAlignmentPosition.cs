/*
 * Adds nullable string columns AnswerLayout and AnswerAlignment to dbo.Prop; Down removes them.
 */
namespace GenericTrackingSystem.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddColumnsForAnswerAlignmentPosition : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.Prop", "AnswerLayout", c => c.String());
            AddColumn("dbo.Prop", "AnswerAlignment", c => c.String());
        }
        
        /// <summary>
        /// Columns drop in reverse order of Up, and their stored values are lost.
        /// </summary>
        public override void Down()
        {
            DropColumn("dbo.Prop", "AnswerAlignment");
            DropColumn("dbo.Prop", "AnswerLayout");
        }
    }

}
