/*
 * Adds a nullable string column KeyToBeReplaced to EmailTemplateProps, a table that
 * RenameBatchEmailTemplate creates earlier in Id order. Down drops the column.
 */
namespace GenericTrackingSystem.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddKeytoEmailTemplateProp : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.EmailTemplateProps", "KeyToBeReplaced", c => c.String());
        }
        
        public override void Down()
        {
            DropColumn("dbo.EmailTemplateProps", "KeyToBeReplaced");
        }
    }
}
