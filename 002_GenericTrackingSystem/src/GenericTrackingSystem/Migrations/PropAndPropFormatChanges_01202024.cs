/*
 * Adds two optional columns, a text AutoPopulateSourceField on Prop and a nullable AutoPopulate
 * flag on PropFormats, so existing rows get null, and Down drops both again.
 */
using System;
using System.Data.Entity.Migrations;

namespace GenericTrackingSystem.Migrations
{
    public partial class PropAndPropFormatChanges_01202024 : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.Prop", "AutoPopulateSourceField", c => c.String());
            AddColumn("dbo.PropFormats", "AutoPopulate", c => c.Boolean());
        }
        
        public override void Down()
        {
            DropColumn("dbo.PropFormats", "AutoPopulate");
            DropColumn("dbo.Prop", "AutoPopulateSourceField");
        }
    }
}
