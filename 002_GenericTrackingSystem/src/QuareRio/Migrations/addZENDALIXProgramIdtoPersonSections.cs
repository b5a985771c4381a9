namespace QuareRio.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class addZENDALIXProgramIdtoPersonSections : DbMigration
    {
        public override void Up()
        {
            // Adding a non-null int column fills existing rows with zero, so the foreign key below
            // fails if any rows exist and no program has id zero.
            AddColumn("dbo.PersonSections", "ZENDALIXProgramId", c => c.Int(nullable: false));
            CreateIndex("dbo.PersonSections", "ZENDALIXProgramId");
            AddForeignKey("dbo.PersonSections", "ZENDALIXProgramId", "dbo.ZENDALIXProgram", "ZENDALIXProgramId");
        }
        
        public override void Down()
        {
            // Reverse of Up: key, then index, then column.
            DropForeignKey("dbo.PersonSections", "ZENDALIXProgramId", "dbo.ZENDALIXProgram");
            DropIndex("dbo.PersonSections", new[] { "ZENDALIXProgramId" });
            DropColumn("dbo.PersonSections", "ZENDALIXProgramId");
        }
    }
}
