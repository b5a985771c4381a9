/*
 * Entity Framework migration adding a nullable string ElementClassId column to the PropFormats
 * table; Down drops that column along with any values in it.
 */
namespace GenericTrackingSystem.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddElementClassIdToPropFormat : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.PropFormats", "ElementClassId", c => c.String());
        }
        
        public override void Down()
        {
            DropColumn("dbo.PropFormats", "ElementClassId");
        }
    }
}
