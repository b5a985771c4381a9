/*
 * Creates the dbo.PersonProgramPrivileges lookup table and seeds it with three privilege names.
 */
namespace QuareRio.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddPersonProgramPrivilege : DbMigration
    {
        public override void Up()
        {
            CreateTable(
                "dbo.PersonProgramPrivileges",
                c => new
                    {
                        PersonProgramPrivilegeId = c.Int(nullable: false, identity: true),
                        ShortName = c.String(),
                    })
                .PrimaryKey(t => t.PersonProgramPrivilegeId);
            
            // Insert order decides the identity IDs on the new table: 'Read Only' gets 1, 'Update'
            // gets 2 and 'Custom' gets 3. Reordering these lines changes which ID each name has.
            Sql("insert into PersonProgramPrivileges(shortname) values('Read Only')");
            Sql("insert into PersonProgramPrivileges(shortname) values('Update')");
            Sql("insert into PersonProgramPrivileges(shortname) values('Custom')");
        }
        
        public override void Down()
        {
            // Down only drops the table, and the seed rows go with it.
            DropTable("dbo.PersonProgramPrivileges");
        }
    }
}
