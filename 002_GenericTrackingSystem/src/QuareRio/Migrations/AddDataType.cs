/*
 * Creates the DataType lookup table, with an identity key and a required non-Unicode name of at
 * most 50 characters, then seeds five rows; Down drops the table and its rows together.
 */
namespace QuareRio.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddDataType : DbMigration
    {
        public override void Up()
        {
            CreateTable(
                "dbo.DataType",
                c => new
                    {
                        DataTypeId = c.Int(nullable: false, identity: true),
                        ShortName = c.String(nullable: false, maxLength: 50, unicode: false),
                    })
                .PrimaryKey(t => t.DataTypeId);
            // The inserts run after CreateTable, so the table exists when they run, and each row
            // takes its DataTypeId from the identity column.
            Sql("Insert Into DataType(ShortName) Values('Text')");
            Sql("Insert Into DataType(ShortName) Values('Int')");
            Sql("Insert Into DataType(ShortName) Values('DateTime')");
            Sql("Insert Into DataType(ShortName) Values('Money')");
            Sql("Insert Into DataType(ShortName) Values('GridElement')");
        }
        
        public override void Down()
        {
            DropTable("dbo.DataType");
        }
    }
}
