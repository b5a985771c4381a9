/*
 * Adds four columns to dbo.PropFormats; Down drops them in reverse order.
 */
namespace GenericTrackingSystem.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class PropFormatsAddNewColumnsFromPropDisplay : DbMigration
    {
        public override void Up()
        {
            // ShortName is capped at 100 characters and, being non-Unicode, stores narrow rather
            // than wide strings.
            AddColumn("dbo.PropFormats", "ShortName", c => c.String(maxLength: 100, unicode: false));
            AddColumn("dbo.PropFormats", "Description", c => c.String(unicode: false));
            // Required is left nullable, so existing rows start with null rather than false.
            AddColumn("dbo.PropFormats", "Required", c => c.Boolean());
            AddColumn("dbo.PropFormats", "PlaceHolder", c => c.String());
        }
        
        public override void Down()
        {
            DropColumn("dbo.PropFormats", "PlaceHolder");
            DropColumn("dbo.PropFormats", "Required");
            DropColumn("dbo.PropFormats", "Description");
            DropColumn("dbo.PropFormats", "ShortName");
        }
    }
}
