/*
 * Empty common base that lets one Post overload accept either request model.
 */
namespace SecureTokenAPIWrapper.Models
{
    public class BaseWrapperModel
    {
        public BaseWrapperModel() { }
    }
}
