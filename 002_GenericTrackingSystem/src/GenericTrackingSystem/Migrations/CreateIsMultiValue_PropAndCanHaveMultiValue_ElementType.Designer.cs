using System.CodeDom.Compiler;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;

namespace GenericTrackingSystem.Migrations
{
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed partial class CreateIsMultiValue_PropAndCanHaveMultiValue_ElementType : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(CreateIsMultiValue_PropAndCanHaveMultiValue_ElementType));
        
        string IMigrationMetadata.Id
        {
            get { return "202303101705590_CreateIsMultiValue_Prop-AndCanHaveMultiValue_ElementType"; }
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
