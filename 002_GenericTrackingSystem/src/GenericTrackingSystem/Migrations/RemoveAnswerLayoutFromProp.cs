/*
 * Drops AnswerLayout from dbo.Prop; Down recreates it as a nullable string.
 */
namespace GenericTrackingSystem.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class RemoveAnswerLayoutFromProp : DbMigration
    {
        public override void Up()
        {
            DropColumn("dbo.Prop", "AnswerLayout");
        }
        
        /// <summary>
        /// Rows get null here; the dropped values are not restored.
        /// </summary>
        public override void Down()
        {
            AddColumn("dbo.Prop", "AnswerLayout", c => c.String());
        }
    }
}
