/*
 * Entity Framework migration that drops the PropDisplayType table in Up and recreates its empty
 * schema in Down.
 */
namespace QuareRio.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class removpropdisplaytype : DbMigration
    {
        public override void Up()
        {
            DropTable("dbo.PropDisplayType");
        }
        
        public override void Down()
        {
            // PropDisplayName is required and is limited to 100 characters.
            CreateTable(
                "dbo.PropDisplayType",
                c => new
                    {
                        PropDisplayTypeId = c.Int(nullable: false, identity: true),
                        PropDisplayName = c.String(nullable: false, maxLength: 100),
                    })
                .PrimaryKey(t => t.PropDisplayTypeId);
            
        }
    }
}
