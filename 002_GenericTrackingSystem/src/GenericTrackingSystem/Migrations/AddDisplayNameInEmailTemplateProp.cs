/*
 * Adds a text column DisplayName to the EmailTemplateProps table on upgrade, with no non-null
 * constraint set, and drops it with its values on downgrade.
 */
namespace GenericTrackingSystem.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddDisplayNameInEmailTemplateProp : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.EmailTemplateProps", "DisplayName", c => c.String());
        }
        
        public override void Down()
        {
            DropColumn("dbo.EmailTemplateProps", "DisplayName");
        }
    }
}
