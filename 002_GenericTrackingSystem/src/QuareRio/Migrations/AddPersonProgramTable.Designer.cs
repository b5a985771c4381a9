namespace QuareRio.Migrations {
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed partial class AddPersonProgramTable : IMigrationMetadata {
        private readonly ResourceManager Resources = new ResourceManager(typeof(AddPersonProgramTable));
        
        string IMigrationMetadata.Id {
            get { return "201907231108148_AddPersonProgramTable"; }
        }
        
        string IMigrationMetadata.Source {
            get { return null; }
        }
        
        string IMigrationMetadata.Target {
            get { return Resources.GetString("Target"); }
        }
    }
}
