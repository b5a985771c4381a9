/*
 * Adds the PropDisplay table, which ties a Prop to a ZENDALIXProgram with an Ordering value and a
 * Deleted flag. Up creates the table with both keys and indexes. Down drops the keys, then the
 * indexes, then the table.
 */
namespace QuareRio.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddPropDisplay : DbMigration
    {
        public override void Up()
        {
            // Deleting a ZENDALIXProgram cascades to its PropDisplay rows. The Prop key is added
            // without cascade, so a Prop still referenced here blocks its own delete.
            CreateTable(
                "dbo.PropDisplay",
                c => new
                    {
                        PropDisplayId = c.Int(nullable: false, identity: true),
                        ZENDALIXProgramId = c.Int(nullable: false),
                        PropId = c.Int(nullable: false),
                        Ordering = c.Int(nullable: false),
                        Deleted = c.Boolean(nullable: false),
                    })
                .PrimaryKey(t => t.PropDisplayId)
                .ForeignKey("dbo.ZENDALIXProgram", t => t.ZENDALIXProgramId, cascadeDelete: true)
                .ForeignKey("dbo.Prop", t => t.PropId)
                .Index(t => t.PropId)
                .Index(t => t.ZENDALIXProgramId);
            
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.PropDisplay", "PropId", "dbo.Prop");
            DropForeignKey("dbo.PropDisplay", "ZENDALIXProgramId", "dbo.ZENDALIXProgram");
            DropIndex("dbo.PropDisplay", new[] { "ZENDALIXProgramId" });
            DropIndex("dbo.PropDisplay", new[] { "PropId" });
            DropTable("dbo.PropDisplay");
        }
    }
}
