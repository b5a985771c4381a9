/*
 * Adds PropListValue, the entries of a PropList. Each entry has a description and a value and
 * points to its list through PropListId. Down undoes Up in reverse order.
 */
namespace QuareRio.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddPropListValue : DbMigration
    {
        public override void Up()
        {
            // The foreign key does not cascade, so a PropList cannot be deleted while values still
            // reference it. The index on PropListId speeds up finding a list's values.
            CreateTable(
                "dbo.PropListValue",
                c => new
                    {
                        PropListValueId = c.Int(nullable: false, identity: true),
                        PropListId = c.Int(nullable: false),
                        Description = c.String(nullable: false, maxLength: 512, unicode: false),
                        Value = c.String(nullable: false, maxLength: 100, unicode: false),
                    })
                .PrimaryKey(t => t.PropListValueId)
                .ForeignKey("dbo.PropList", t => t.PropListId, cascadeDelete: false)
                .Index(t => t.PropListId);
            
        }
        
        public override void Down()
        {
            // The constraint goes before its index and table, mirroring Up.
            DropForeignKey("dbo.PropListValue", "PropListId", "dbo.PropList");
            DropIndex("dbo.PropListValue", new[] { "PropListId" });
            DropTable("dbo.PropListValue");
        }
    }
}
