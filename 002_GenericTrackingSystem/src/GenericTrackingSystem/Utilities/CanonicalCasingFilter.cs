using System.Linq;
using System.Web.Mvc;

namespace GenericTrackingSystem.Utilities
{
    /// <summary>
    /// MVC looks for ~/Views/{controller}/{action}.cshtml by the names the request used, and file names
    /// are case-sensitive on Linux: this sets the route's controller and action to their declared names
    /// before the action runs, so /admin/index finds Views/Admin/Index.cshtml.
    /// </summary>
    public class CanonicalCasingFilter : IActionFilter
    {
        public void OnActionExecuting(ActionExecutingContext context)
        {
            var action = context.ActionDescriptor;
            context.RouteData.Values["controller"] = action.ControllerDescriptor.ControllerName;
            var actionName = action.GetCustomAttributes(typeof(ActionNameAttribute), true).OfType<ActionNameAttribute>().FirstOrDefault();
            if (actionName != null)
                context.RouteData.Values["action"] = actionName.Name;
            else if (action is ReflectedActionDescriptor reflected)
                context.RouteData.Values["action"] = reflected.MethodInfo.Name;
        }

        public void OnActionExecuted(ActionExecutedContext context)
        {
        }
    }
}
