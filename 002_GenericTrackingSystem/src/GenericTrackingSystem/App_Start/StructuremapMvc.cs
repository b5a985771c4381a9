/*
 * Builds one StructureMap container and registers it as the dependency resolver for both MVC and
 * Web API, so controllers of either kind get their constructor arguments from the same container.
 */
using GenericTrackingSystem.DependencyResolution;
using StructureMap;  
using System.Web.Mvc;  
using System.Web.Http;  
 
namespace GenericTrackingSystem.App_Start {  
    public static class StructuremapMvc {  
        public static void Start() {  
            IContainer container = IoC.Initialize();  
            
            // MVC and Web API keep separate resolver settings, so each needs its own adapter, and
            // both wrap the same container instance.
            DependencyResolver.SetResolver(new StructureMapDependencyResolver(container)); 
            
            GlobalConfiguration.Configuration.DependencyResolver = new StructureMapDependencyResolver(container);   
        }   
  }  
 }
