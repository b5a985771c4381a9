/*
 * Entity Framework migration that removes the ZENDALIXProgramRefs, ZENDALIXPropTrans and
 * ZENDALIXPropTransActions tables while leaving Prop and ZENDALIXProgram in place. Up removes the
 * foreign keys, then the indexes on the key columns, then the tables. Down rebuilds them in the
 * reverse order: tables, then indexes, then keys. Down restores only the schema, so the tables
 * come back empty.
 */
namespace QuareRio.Migrations
{
    using System;
    using System.Data.Entity.Migrations;

    public partial class removereftables : DbMigration
    {
        public override void Up()
        {
            // Every key is removed before any table, so no constraint still refers to a table when
            // it is dropped below.
            DropForeignKey("dbo.ZENDALIXProgramRefs", "ZENDALIXProgramId", "dbo.ZENDALIXProgram");
            // The column for this key is a nullable int (see Down), so a transaction may have no
            // action.
            DropForeignKey("dbo.ZENDALIXPropTrans", "GetZENDALIXPropTransAction_ZENDALIXPropTransActionId", "dbo.ZENDALIXPropTransActions");
            DropForeignKey("dbo.ZENDALIXPropTrans", "ZENDALIXProgramId", "dbo.ZENDALIXProgram");
            DropForeignKey("dbo.ZENDALIXPropTrans", "PropId", "dbo.Prop");
            // These indexes sit on the foreign key columns and are removed along with the keys
            // they supported.
            DropIndex("dbo.ZENDALIXProgramRefs", new[] { "ZENDALIXProgramId" });
            DropIndex("dbo.ZENDALIXPropTrans", new[] { "ZENDALIXProgramId" });
            DropIndex("dbo.ZENDALIXPropTrans", new[] { "PropId" });
            DropIndex("dbo.ZENDALIXPropTrans", new[] { "GetZENDALIXPropTransAction_ZENDALIXPropTransActionId" });
            // ZENDALIXProgramRefs and ZENDALIXPropTrans are dropped before ZENDALIXPropTransActions, since
            // ZENDALIXPropTrans held the key pointing at it. Rows in all three tables are lost.
            DropTable("dbo.ZENDALIXProgramRefs");
            DropTable("dbo.ZENDALIXPropTrans");
            DropTable("dbo.ZENDALIXPropTransActions");
        }
        
        public override void Down()
        {
            // ZENDALIXPropTransActions is created first so that the foreign key from ZENDALIXPropTrans has a
            // target when it is added.
            CreateTable(
                "dbo.ZENDALIXPropTransActions",
                c => new
                    {
                        ZENDALIXPropTransActionId = c.Int(nullable: false, identity: true),
                        ZENDALIXPropTransAction = c.String(maxLength: 10),
                    })
                .PrimaryKey(t => t.ZENDALIXPropTransActionId);
            
            // Tables are created without keys, and the keys are added only once all three tables
            // and their indexes exist. PropId and ZENDALIXProgramId are non-nullable, so every
            // transaction needs both a property and a program.
            CreateTable(
                "dbo.ZENDALIXPropTrans",
                c => new
                    {
                        ZENDALIXPropTransId = c.Int(nullable: false, identity: true),
                        PropId = c.Int(nullable: false),
                        ZENDALIXProgramId = c.Int(nullable: false),
                        ZENDALIXPropTransDate = c.DateTime(nullable: false),
                        ZENDALIXPropTransActionDate = c.DateTime(),
                        ZENDALIXPropTransCreateBy = c.String(maxLength: 10),
                        ZENDALIXPropTransActionBy = c.String(maxLength: 10),
                        ZENDALIXPropTransComment = c.String(maxLength: 200),
                        ZENDALIXPropTransFlag = c.Int(),
                        GetZENDALIXPropTransAction_ZENDALIXPropTransActionId = c.Int(),
                    })
                .PrimaryKey(t => t.ZENDALIXPropTransId);
            
            CreateTable(
                "dbo.ZENDALIXProgramRefs",
                c => new
                    {
                        ZENDALIXProgramRefId = c.Int(nullable: false, identity: true),
                        ZENDALIXProgramId = c.Int(nullable: false),
                        ZENDALIXProgramRefDesc = c.String(maxLength: 200),
                        ZENDALIXProgramRefLink = c.String(maxLength: 200),
                        OrderNo = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.ZENDALIXProgramRefId);
            
            // Each foreign key column gets an index again before its key is added, matching the
            // indexes that Up removed.
            CreateIndex("dbo.ZENDALIXPropTrans", "GetZENDALIXPropTransAction_ZENDALIXPropTransActionId");
            CreateIndex("dbo.ZENDALIXPropTrans", "PropId");
            CreateIndex("dbo.ZENDALIXPropTrans", "ZENDALIXProgramId");
            CreateIndex("dbo.ZENDALIXProgramRefs", "ZENDALIXProgramId");
            // With cascade delete, deleting a Prop row also deletes its transactions.
            AddForeignKey("dbo.ZENDALIXPropTrans", "PropId", "dbo.Prop", "PropId", cascadeDelete: true);
            AddForeignKey("dbo.ZENDALIXPropTrans", "ZENDALIXProgramId", "dbo.ZENDALIXProgram", "ZENDALIXProgramId", cascadeDelete: true);
            // This key has no cascade delete, so an action row cannot be deleted while
            // transactions still refer to it. The other three keys cascade deletes from Prop and
            // ZENDALIXProgram.
            AddForeignKey("dbo.ZENDALIXPropTrans", "GetZENDALIXPropTransAction_ZENDALIXPropTransActionId", "dbo.ZENDALIXPropTransActions", "ZENDALIXPropTransActionId");
            // Deleting a ZENDALIXProgram row cascades to its references as well as to its
            // transactions.
            AddForeignKey("dbo.ZENDALIXProgramRefs", "ZENDALIXProgramId", "dbo.ZENDALIXProgram", "ZENDALIXProgramId", cascadeDelete: true);
        }
    }
}
