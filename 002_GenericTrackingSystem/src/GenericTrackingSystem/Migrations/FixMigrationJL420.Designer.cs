namespace GenericTrackingSystem.Migrations {
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Builders;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Data.Entity.Migrations.Model;
    using System.Data.Entity.Migrations.History;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure.Annotations;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.4.4")]
    public sealed partial class FixMigrationJL420 : IMigrationMetadata {
        private readonly ResourceManager Resources = new ResourceManager(typeof(FixMigrationJL420));
        
        string IMigrationMetadata.Id {
            get { return "202304201723538_FixMigrationJL4.20"; }
        }
        
        string IMigrationMetadata.Source {
            get { return null; }
        }
        
        string IMigrationMetadata.Target {
            get { return Resources.GetString("Target"); }
        }
    }
}
