/*
 * Entity Framework 6 migration that creates the dbo.PropAttrTypeValues table in Up and drops it in
 * Down; its designer Id timestamp sorts it before AddPropAttrSet, which references this table.
 */
namespace QuareRio.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddPropAttrTypeValues : DbMigration
    {
        public override void Up()
        {
            // Only PropAttrTypeId and PropAttrValue_PropAttrValueId get a foreign key and an
            // index, while PropArrtValueId is a required integer column with no constraint on it.
            CreateTable(
                "dbo.PropAttrTypeValues",
                c => new
                    {
                        PropAttrTypeValueId = c.Int(nullable: false, identity: true),
                        PropAttrTypeId = c.Int(nullable: false),
                        PropArrtValueId = c.Int(nullable: false),
                        PropAttrValue_PropAttrValueId = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.PropAttrTypeValueId)
                .ForeignKey("dbo.PropAttrType", t => t.PropAttrTypeId)
                .ForeignKey("dbo.PropAttrValue", t => t.PropAttrValue_PropAttrValueId)
                .Index(t => t.PropAttrTypeId)
                .Index(t => t.PropAttrValue_PropAttrValueId);
            
        }
        
        public override void Down()
        {
            // Down drops constraints and indexes before the table, and runs only after
            // AddPropAttrSet is rolled back, because that table holds a foreign key into this one.
            DropForeignKey("dbo.PropAttrTypeValues", "PropAttrValue_PropAttrValueId", "dbo.PropAttrValue");
            DropForeignKey("dbo.PropAttrTypeValues", "PropAttrTypeId", "dbo.PropAttrType");
            DropIndex("dbo.PropAttrTypeValues", new[] { "PropAttrValue_PropAttrValueId" });
            DropIndex("dbo.PropAttrTypeValues", new[] { "PropAttrTypeId" });
            DropTable("dbo.PropAttrTypeValues");
        }
    }
}
