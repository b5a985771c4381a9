namespace QuareRio.Migrations
{
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    public sealed partial class addPropCalcActionValue : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(addPropCalcActionValue));
        
        string IMigrationMetadata.Id
        {
            get { return "201911131455267_addPropCalcActionValue"; }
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
