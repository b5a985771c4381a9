namespace GenericTrackingSystem.Migrations {
    using System.CodeDom.Compiler;
    using System.Data.Entity;
    using System.Data.Entity.ModelConfiguration;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.4.4")]
    public sealed partial class BatchEmailActive : IMigrationMetadata {
        
        private readonly ResourceManager Resources = new ResourceManager(typeof(BatchEmailActive));
        
        string IMigrationMetadata.Id {
            get { return "202412161920493_BatchEmailActive"; }
        }
        
        string IMigrationMetadata.Source {
            get { return null; }
        }
        
        string IMigrationMetadata.Target {
            get { return Resources.GetString("Target"); }
        }
    }
}
