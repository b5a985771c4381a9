/*
 * Creates the PropAttrType lookup table and seeds five attribute names. Each row pairs a display
 * ShortName with the attribute text in DBValue. Down drops the table, which PropAttrTagTypes
 * references through a foreign key.
 */
namespace QuareRio.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddPropAttrtypeWithValues : DbMigration
    {
        public override void Up()
        {
            CreateTable(
                "dbo.PropAttrType",
                c => new
                    {
                        PropAttrTypeId = c.Int(nullable: false, identity: true),
                        ShortName = c.String(nullable: false, maxLength: 100),
                        DBValue = c.String(nullable: false, maxLength: 512),
                    })
                .PrimaryKey(t => t.PropAttrTypeId);

            // Both columns are required, with ShortName capped at 100 characters and DBValue at
            // 512. The ids come from the identity column.
            Sql("insert into PropAttrType(ShortName,DBValue) values('Style','style')");
            Sql("insert into PropAttrType(ShortName,DBValue) values('Height','height')");
            Sql("insert into PropAttrType(ShortName,DBValue) values('Width','width')");
            Sql("insert into PropAttrType(ShortName,DBValue) values('Class','class')");
            Sql("insert into PropAttrType(ShortName,DBValue) values('Title','title')");
        }
        
        public override void Down()
        {
            // This fails while PropAttrTagTypes still exists, because its foreign key points at
            // this table.
            DropTable("dbo.PropAttrType");
        }
    }
}
