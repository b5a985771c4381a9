/*
 * Adds nullable string columns IconClassId and IconAlignment to dbo.PropFormats, and Down removes
 * them.
 */
namespace GenericTrackingSystem.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddIcontoPropFormat : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.PropFormats", "IconClassId", c => c.String());
            AddColumn("dbo.PropFormats", "IconAlignment", c => c.String());
        }
        
        /// <summary>
        /// Drops in mirror order of Up, discarding whatever values the two columns hold.
        /// </summary>
        public override void Down()
        {
            DropColumn("dbo.PropFormats", "IconAlignment");
            DropColumn("dbo.PropFormats", "IconClassId");
        }
    }
}
