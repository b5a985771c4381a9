namespace QuareRio.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class addZENDALIXProgramIdtoPersonSections : DbMigration
    {
        public override void Up()
        {
            // Adding a non-null int column fills existing rows with zero; each row then takes the
            // program of its section, so the foreign key below holds.
            AddColumn("dbo.PersonSections", "ZENDALIXProgramId", c => c.Int(nullable: false));
            Sql("UPDATE ps SET ps.ZENDALIXProgramId = s.ZENDALIXProgramId FROM dbo.PersonSections ps INNER JOIN dbo.Section s ON s.SectionId = ps.SectionId");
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
