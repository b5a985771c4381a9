/*
 * Entity Framework 6 migration that creates the dbo.PropAttrSets table in Up and drops it in Down,
 * while its designer part supplies the migration Id and stored target model.
 */
namespace QuareRio.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddPropAttrSet : DbMigration
    {
        public override void Up()
        {
            // Each row links one PropAttrTagTypes row to one PropAttrTypeValues row; both keys are
            // required, constrained and indexed, while the database generates PropAttrSetId.
            CreateTable(
                "dbo.PropAttrSets",
                c => new
                    {
                        PropAttrSetId = c.Int(nullable: false, identity: true),
                        PropAttrTagTypeId = c.Int(nullable: false),
                        PropAttrTypeValueId = c.Int(nullable: false),
                        PropAttrTagType_PropAttrTagTypeId = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.PropAttrSetId)
                .ForeignKey("dbo.PropAttrTagTypes", t => t.PropAttrTagTypeId)
                .ForeignKey("dbo.PropAttrTypeValues", t => t.PropAttrTypeValueId)
                .Index(t => t.PropAttrTagTypeId)
                .Index(t => t.PropAttrTypeValueId);
            
        }
        
        public override void Down()
        {
            // Down undoes Up in reverse order: constraints first, then indexes, then the table,
            // leaving both referenced tables intact.
            DropForeignKey("dbo.PropAttrSets", "PropAttrTypeValueId", "dbo.PropAttrTypeValues");
            DropForeignKey("dbo.PropAttrSets", "PropAttrTagTypeId", "dbo.PropAttrTagTypes");
            DropIndex("dbo.PropAttrSets", new[] { "PropAttrTypeValueId" });
            DropIndex("dbo.PropAttrSets", new[] { "PropAttrTagTypeId" });
            DropTable("dbo.PropAttrSets");
        }
    }
}
