/*
 * Adds nullable string columns DisplayVal and DbVal to dbo.PropList; Down removes them again.
 */
namespace GenericTrackingSystem.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddDBDisplayValToPropList : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.PropList", "DisplayVal", c => c.String());
            AddColumn("dbo.PropList", "DbVal", c => c.String());
        }
        
        /// <summary>
        /// Reverses Up in mirror order; data held in either column is discarded.
        /// </summary>
        public override void Down()
        {
            DropColumn("dbo.PropList", "DbVal");
            DropColumn("dbo.PropList", "DisplayVal");
        }
    }
}
