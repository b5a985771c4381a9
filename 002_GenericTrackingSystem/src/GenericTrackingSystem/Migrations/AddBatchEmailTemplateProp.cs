/*
 * Adds the BatchEmailTemplateProps table, where each row links one BatchEmails row to one Prop row
 * through required int ids. Up builds the table with an identity key, plus a foreign key and an
 * index for each id column. Down takes these apart and drops the table.
 */
namespace GenericTrackingSystem.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddBatchEmailTemplateProp : DbMigration
    {
        public override void Up()
        {
            CreateTable(
                "dbo.BatchEmailTemplateProps",
                c => new
                    {
                        BatchEmailTemplatePropId = c.Int(nullable: false, identity: true),
                        BatchEmailId = c.Int(nullable: false),
                        PropId = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.BatchEmailTemplatePropId)
                .ForeignKey("dbo.BatchEmails", t => t.BatchEmailId)
                .ForeignKey("dbo.Prop", t => t.PropId)
                .Index(t => t.BatchEmailId)
                .Index(t => t.PropId);
            
        }
        
        public override void Down()
        {
            // Down undoes Up in reverse order: foreign keys first, then indexes, then the table
            // itself.
            DropForeignKey("dbo.BatchEmailTemplateProps", "PropId", "dbo.Prop");
            DropForeignKey("dbo.BatchEmailTemplateProps", "BatchEmailId", "dbo.BatchEmails");
            DropIndex("dbo.BatchEmailTemplateProps", new[] { "PropId" });
            DropIndex("dbo.BatchEmailTemplateProps", new[] { "BatchEmailId" });
            DropTable("dbo.BatchEmailTemplateProps");
        }
    }
}
