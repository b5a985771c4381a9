/*
 * Adds the DataPropRule lookup table with an identity key and a short name, and drops it on
 * rollback.
 */
namespace QuareRio.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddDataPropRule : DbMigration
    {
        public override void Up()
        {
            // ShortName is required and limited to 100 non-Unicode characters.
            CreateTable(
                "dbo.DataPropRule",
                c => new
                    {
                        DataPropRuleId = c.Int(nullable: false, identity: true),
                        ShortName = c.String(nullable: false, maxLength: 100, unicode: false),
                    })
                .PrimaryKey(t => t.DataPropRuleId);
            
        }
        
        public override void Down()
        {
            DropTable("dbo.DataPropRule");
        }
    }
}
