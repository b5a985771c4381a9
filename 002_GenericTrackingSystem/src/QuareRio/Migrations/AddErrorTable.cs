/*
 * Creates the dbo.Error table, where each recorded exception row is tied to one dbo.Person row. Up
 * builds the table, its key, foreign key and index, and Down removes them.
 */
namespace QuareRio.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddErrorTable : DbMigration
    {
        public override void Up()
        {
            // ErrorId is an identity, so the database assigns it. cascadeDelete means deleting a
            // person also deletes that person's error rows.
            CreateTable(
                "dbo.Error",
                c => new
                    {
                        ErrorId = c.Int(nullable: false, identity: true),
                        Date = c.DateTime(nullable: false),
                        StackTrace = c.String(),
                        LineNumber = c.Int(nullable: false),
                        ExceptionMessage = c.String(),
                        PersonId = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.ErrorId)
                .ForeignKey("dbo.Person", t => t.PersonId, cascadeDelete: true)
                .Index(t => t.PersonId);
            
        }
        
        public override void Down()
        {
            // Down reverses Up, removing the constraint and index before the table.
            DropForeignKey("dbo.Error", "PersonId", "dbo.Person");
            DropIndex("dbo.Error", new[] { "PersonId" });
            DropTable("dbo.Error");
        }
    }
}
