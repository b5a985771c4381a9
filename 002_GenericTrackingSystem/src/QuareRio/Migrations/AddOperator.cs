/*
 * Creates the Operator lookup table and seeds it with eleven comparison and aggregate symbols;
 * rolling back drops the table together with those rows.
 */
namespace QuareRio.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddOperator : DbMigration
    {
        public override void Up()
        {
            // OperatorId is an identity column, so the seed rows below get their keys from the
            // database.
            CreateTable(
                "dbo.Operator",
                c => new
                    {
                        OperatorId = c.Int(nullable: false, identity: true),
                        ShortName = c.String(nullable: false, maxLength: 50, unicode: false),
                    })
                .PrimaryKey(t => t.OperatorId);
            // These inserts run in order after the table is created; identity values follow insert
            // order, so reordering these lines changes which key each symbol gets.
            Sql("insert into Operator (ShortName) values('=')");
            Sql("insert into Operator (ShortName) values('<')");
            Sql("insert into Operator (ShortName) values('<=')");
            Sql("insert into Operator (ShortName) values('>=')");
            Sql("insert into Operator (ShortName) values('!=')");
            Sql("insert into Operator (ShortName) values('Min')");
            Sql("insert into Operator (ShortName) values('Max')");
            Sql("insert into Operator (ShortName) values('Ave')");
            Sql("insert into Operator (ShortName) values('Sum')");
            Sql("insert into Operator (ShortName) values('Count')");
            Sql("insert into Operator (ShortName) values('>')");

        }
        
        public override void Down()
        {
            // Dropping the table also removes the seeded rows, so no separate delete is needed.
            DropTable("dbo.Operator");
        }
    }
}
