/*
 * Creates the PropAttrTag lookup table and seeds it with four rows, each pairing a display
 * ShortName with an opening-tag fragment in DBValue. Down removes the table, and the seeded rows
 * with it.
 */
namespace QuareRio.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddPropAttrTagWithData : DbMigration
    {
        public override void Up()
        {
            CreateTable(
                "dbo.PropAttrTag",
                c => new
                    {
                        PropAttrTagId = c.Int(nullable: false, identity: true),
                        ShortName = c.String(nullable: false, maxLength: 100),
                        DBValue = c.String(nullable: false, maxLength: 512),
                    })
                .PrimaryKey(t => t.PropAttrTagId);

            // Ids come from the identity column rather than being given here. Each DBValue keeps a
            // trailing space after the tag name, such as '<div '.
            Sql("insert into PropAttrTag(ShortName,DBValue) values('Div','<div ')");
            Sql("insert into PropAttrTag(ShortName,DBValue) values('Form','<form ')");
            Sql("insert into PropAttrTag(ShortName,DBValue) values('Label','<label ')");
            Sql("insert into PropAttrTag(ShortName,DBValue) values('Font','<font ')");


        }
        
        public override void Down()
        {
            // This drop fails while PropAttrTagTypes still has a foreign key to this table, so
            // that migration has to be reverted first.
            DropTable("dbo.PropAttrTag");
        }
    }
}
