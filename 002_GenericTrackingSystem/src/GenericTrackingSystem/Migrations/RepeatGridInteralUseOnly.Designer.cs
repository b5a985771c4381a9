namespace GenericTrackingSystem.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.4.4")]
    public sealed partial class RepeatGridInteralUseOnly : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(RepeatGridInteralUseOnly));
        
        string IMigrationMetadata.Id
        {
            get { return "202502101804582_RepeatGridInteralUseOnly"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
    }
}
