/*
 * Creates the PropAttrValue lookup table and seeds it with four rows. Each row pairs a readable
 * ShortName with the lowercase token stored in DBValue. Down drops the table and its seed data.
 */
namespace QuareRio.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddPropAttrValuesWithData : DbMigration
    {
        public override void Up()
        {
            CreateTable(
                "dbo.PropAttrValue",
                c => new
                    {
                        PropAttrValueId = c.Int(nullable: false, identity: true),
                        ShortName = c.String(nullable: false, maxLength: 100),
                        DBValue = c.String(nullable: false, maxLength: 512),
                    })
                .PrimaryKey(t => t.PropAttrValueId);

            // Both columns are required and capped at 100 and 512 characters, so every seed row
            // supplies both values. An example is 'Column Med 1' with 'col-md-1'.
            Sql("insert into PropAttrValue(ShortName,DBVAlue) values('Form Control','form-control')");
            Sql("insert into PropAttrValue(ShortName,DBVAlue) values('Row','row')");
            Sql("insert into PropAttrValue(ShortName,DBVAlue) values('Container','container')");
            Sql("insert into PropAttrValue(ShortName,DBVAlue) values('Column Med 1','col-md-1')");
        }
        
        public override void Down()
        {
            // Removing the table also discards the four seeded rows.
            DropTable("dbo.PropAttrValue");
        }
    }
}
