/*
 * Creates the PropDisplayType lookup table and seeds it with two rows, Display and Label. Rollback
 * drops the table along with those rows.
 */
namespace QuareRio.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddPropDisplayTypesWithValues : DbMigration
    {
        public override void Up()
        {
            CreateTable(
                "dbo.PropDisplayType",
                c => new
                    {
                        PropDisplayTypeId = c.Int(nullable: false, identity: true),
                        ShortName = c.String(nullable: false, maxLength: 100, unicode: false),
                    })
                .PrimaryKey(t => t.PropDisplayTypeId);
            // The inserts run after CreateTable within the same Up, so the table already exists.
            // Only ShortName is given because the identity column supplies the keys.
            Sql("insert into PropDisplayType (ShortName) values('Display')");
            Sql("insert into PropDisplayType (ShortName) values('Label')");

        }
        
        public override void Down()
        {
            DropTable("dbo.PropDisplayType");
        }
    }
}
