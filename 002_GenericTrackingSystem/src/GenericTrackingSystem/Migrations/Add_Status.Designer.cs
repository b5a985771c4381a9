namespace GenericTrackingSystem.Migrations {
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed partial class Add_Status : IMigrationMetadata {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Add_Status));
        
        string IMigrationMetadata.Id {
            get { return "202003031958346_Add_Status"; }
        }
        
        string IMigrationMetadata.Source {
            get { return null; }
        }
        
        string IMigrationMetadata.Target {
            get { return Resources.GetString("Target"); }
        }
    }
}
