// Replacement for the one WebGrease / AjaxMin (Microsoft.Ajax.Utilities, not served) member the code calls.
namespace Microsoft.Ajax.Utilities
{
    public static class AjaxMinExtensions
    {
        public static bool IsNullOrWhiteSpace(this string text) => string.IsNullOrWhiteSpace(text);
    }
}
