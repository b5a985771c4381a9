/*
 * Up removes the 100-character cap on PropFormats.ShortName while keeping it required; Down puts
 * that cap back.
 */
namespace GenericTrackingSystem.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class PropFormatsShortnameVarcharMax : DbMigration
    {
        public override void Up()
        {
            // Without a maxLength, the string maps to an unbounded column.
            AlterColumn("dbo.PropFormats", "ShortName", c => c.String(nullable: false));
        }
        
        public override void Down()
        {
            AlterColumn("dbo.PropFormats", "ShortName", c => c.String(nullable: false, maxLength: 100));
        }
    }
}
