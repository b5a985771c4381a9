/*
 * Replaces the BatchEmailTemplateProps link table with EmailTemplateProps, which pairs
 * EmailTemplates rows with Prop rows instead of BatchEmails rows. Up removes the old table's
 * foreign keys and indexes, creates the new table with its own keys and indexes, and then drops
 * the old table. No statement copies rows across, so the new table starts empty. Down rebuilds the
 * old table with only its key, removes the new table, and then restores the old indexes and
 * foreign keys.
 */
namespace GenericTrackingSystem.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class RenameBatchEmailTemplate : DbMigration
    {
        public override void Up()
        {
            // These four calls undo the constraints and indexes that AddBatchEmailTemplateProp
            // created, one per id column.
            DropForeignKey("dbo.BatchEmailTemplateProps", "BatchEmailId", "dbo.BatchEmails");
            DropForeignKey("dbo.BatchEmailTemplateProps", "PropId", "dbo.Prop");
            DropIndex("dbo.BatchEmailTemplateProps", new[] { "BatchEmailId" });
            DropIndex("dbo.BatchEmailTemplateProps", new[] { "PropId" });
            CreateTable(
                "dbo.EmailTemplateProps",
                c => new
                    {
                        EmailTemplatePropId = c.Int(nullable: false, identity: true),
                        EmailTemplateId = c.Int(nullable: false),
                        PropId = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.EmailTemplatePropId)
                .ForeignKey("dbo.EmailTemplates", t => t.EmailTemplateId)
                .ForeignKey("dbo.Prop", t => t.PropId)
                .Index(t => t.EmailTemplateId)
                .Index(t => t.PropId);
            
            // The old table is dropped last, once its constraints and indexes are gone.
            DropTable("dbo.BatchEmailTemplateProps");
        }
        
        public override void Down()
        {
            // Only the primary key is restored at this point. The indexes and foreign keys are
            // added back after EmailTemplateProps is dropped.
            CreateTable(
                "dbo.BatchEmailTemplateProps",
                c => new
                    {
                        BatchEmailTemplatePropId = c.Int(nullable: false, identity: true),
                        BatchEmailId = c.Int(nullable: false),
                        PropId = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.BatchEmailTemplatePropId);
            
            DropForeignKey("dbo.EmailTemplateProps", "PropId", "dbo.Prop");
            DropForeignKey("dbo.EmailTemplateProps", "EmailTemplateId", "dbo.EmailTemplates");
            DropIndex("dbo.EmailTemplateProps", new[] { "PropId" });
            DropIndex("dbo.EmailTemplateProps", new[] { "EmailTemplateId" });
            DropTable("dbo.EmailTemplateProps");
            CreateIndex("dbo.BatchEmailTemplateProps", "PropId");
            CreateIndex("dbo.BatchEmailTemplateProps", "BatchEmailId");
            AddForeignKey("dbo.BatchEmailTemplateProps", "PropId", "dbo.Prop", "PropId");
            AddForeignKey("dbo.BatchEmailTemplateProps", "BatchEmailId", "dbo.BatchEmails", "BatchEmailId");
        }
    }
}
