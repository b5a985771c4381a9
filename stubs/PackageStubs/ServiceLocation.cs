// Replacement for CommonServiceLocator 1.x's Microsoft.Practices.ServiceLocation namespace (1.3.0 is not served):
// hands on to CommonServiceLocator 2.0.5, where the same class lives in namespace CommonServiceLocator.
namespace Microsoft.Practices.ServiceLocation
{
    public abstract class ServiceLocatorImplBase : CommonServiceLocator.ServiceLocatorImplBase
    {
    }
}
