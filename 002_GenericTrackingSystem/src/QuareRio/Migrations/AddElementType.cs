/*
 * Creates the ElementType lookup table, keyed by an identity integer, with a required non-Unicode
 * ShortName of at most 50 characters, then seeds five element kinds by raw SQL.
 */
namespace QuareRio.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddElementType : DbMigration
    {
        public override void Up()
        {
            CreateTable(
                "dbo.ElementType",
                c => new
                    {
                        ElementTypeId = c.Int(nullable: false, identity: true),
                        ShortName = c.String(nullable: false, maxLength: 50, unicode: false),
                    })
                .PrimaryKey(t => t.ElementTypeId);
            Sql("Insert Into ElementType(ShortName) Values('Label')");
            Sql("Insert Into ElementType(ShortName) Values('TextBox')");
            Sql("Insert Into ElementType(ShortName) Values('DropDown')");
            Sql("Insert Into ElementType(ShortName) Values('TextArea')");
            Sql("Insert Into ElementType(ShortName) Values('File')");
        }
        
        public override void Down()
        {
            // Dropping the table also discards the seeded rows, so Down needs no separate delete,
            // and running Up again reseeds them.
            DropTable("dbo.ElementType");
        }
    }
}
