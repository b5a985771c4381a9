namespace GenericTrackingSystem.Migrations {
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed partial class updatedAllUniqueIndexesForEndDate : IMigrationMetadata {
        private readonly ResourceManager Resources = new ResourceManager(typeof(updatedAllUniqueIndexesForEndDate));
        
        string IMigrationMetadata.Id {
            get { return "202002041651299_updatedAllUniqueIndexesForEndDate"; }
        }
        
        string IMigrationMetadata.Source {
            get { return null; }
        }
        
        string IMigrationMetadata.Target {
            get { return Resources.GetString("Target"); }
        }
    }
}
