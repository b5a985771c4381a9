/*
 * Adds two property flags, one for filtering and one for the search list; Down drops them in the
 * reverse order of creation.
 */
namespace GenericTrackingSystem.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class newSearchAndFilterForProperty : DbMigration
    {
        public override void Up()
        {
            // A non-nullable column added to a populated table needs a default, so every existing
            // property starts out with both flags true.
            AddColumn("dbo.Prop", "AllowedInFilter", c => c.Boolean(nullable: false, defaultValue: true));
            AddColumn("dbo.Prop", "AllowedInSearchList", c => c.Boolean(nullable: false, defaultValue: true));
        }
        
        public override void Down()
        {
            DropColumn("dbo.Prop", "AllowedInSearchList");
            DropColumn("dbo.Prop", "AllowedInFilter");
        }
    }
}
