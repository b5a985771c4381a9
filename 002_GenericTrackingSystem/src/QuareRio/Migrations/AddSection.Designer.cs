namespace QuareRio.Migrations
{
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    public sealed partial class AddSection : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(AddSection));
        
        string IMigrationMetadata.Id
        {
            get { return "201905011237485_AddSection"; }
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
