/*
 * Creates the PropAttrTagTypes table, whose rows link a PropAttrTag, a PropAttrType and a
 * PropAttrValue by their ids. The tag and type links are enforced by foreign keys and indexed,
 * while PropAttrValueId is a plain required column. Because of the foreign keys, the PropAttrTag
 * and PropAttrType tables must already exist when Up runs.
 */
namespace QuareRio.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddPropAttrtagTypes : DbMigration
    {
        public override void Up()
        {
            // All three link columns are non-nullable, so every row must name a tag, a type and a
            // value.
            CreateTable(
                "dbo.PropAttrTagTypes",
                c => new
                    {
                        PropAttrTagTypeId = c.Int(nullable: false, identity: true),
                        PropAttrTagId = c.Int(nullable: false),
                        PropAttrTypeId = c.Int(nullable: false),
                        PropAttrValueId = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.PropAttrTagTypeId)
                .ForeignKey("dbo.PropAttrTag", t => t.PropAttrTagId)
                .ForeignKey("dbo.PropAttrType", t => t.PropAttrTypeId)
                .Index(t => t.PropAttrTagId)
                .Index(t => t.PropAttrTypeId);
            
        }
        
        public override void Down()
        {
            // Foreign keys are dropped before their indexes and before the table, undoing the
            // constraints Up created.
            DropForeignKey("dbo.PropAttrTagTypes", "PropAttrTypeId", "dbo.PropAttrType");
            DropForeignKey("dbo.PropAttrTagTypes", "PropAttrTagId", "dbo.PropAttrTag");
            DropIndex("dbo.PropAttrTagTypes", new[] { "PropAttrTypeId" });
            DropIndex("dbo.PropAttrTagTypes", new[] { "PropAttrTagId" });
            DropTable("dbo.PropAttrTagTypes");
        }
    }
}
