namespace GenericTrackingSystem.Migrations {
    using System.CodeDom.Compiler;
    using System.Data.Entity;
    using System.Data.Entity.ModelConfiguration;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.4.4")]
    public sealed partial class AddIsInternalUseOnly : IMigrationMetadata {
        
        private readonly ResourceManager Resources = new ResourceManager(typeof(AddIsInternalUseOnly));
        
        string IMigrationMetadata.Id {
            get { return "202412031604268_AddIsInternalUseOnly"; }
        }
        
        string IMigrationMetadata.Source {
            get { return null; }
        }
        
        string IMigrationMetadata.Target {
            get { return Resources.GetString("Target"); }
        }
    }
}
