/*
 * Adds a nullable string Url column to dbo.PropList; Down drops it.
 */
namespace GenericTrackingSystem.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddUrlToPropList : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.PropList", "Url", c => c.String());
        }
        
        /// <summary>
        /// Dropping the column discards any stored URLs.
        /// </summary>
        public override void Down()
        {
            DropColumn("dbo.PropList", "Url");
        }
    }
}
