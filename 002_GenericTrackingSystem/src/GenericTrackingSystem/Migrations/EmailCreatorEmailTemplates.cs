/*
 * Adds a non-null MailApplicationCreator flag to EmailTemplates, filling existing rows with false,
 * and drops the column with its values on downgrade.
 */
namespace GenericTrackingSystem.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class EmailCreatorEmailTemplates : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.EmailTemplates", "MailApplicationCreator", c => c.Boolean(nullable: false, defaultValue: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.EmailTemplates", "MailApplicationCreator");
        }
    }
}
