/*
 * Builds an ExpandoObject with a ClassName member, then copies each dictionary entry onto it by
 * treating the expando as an IDictionary<string, object>.
 */
using System.Collections.Generic;
using System.Dynamic;

namespace QuareRio.Repository.Helpers
{
    public static class DynamicClassHelper
    { 
        public static ExpandoObject BuildDynamicExpando(string className, Dictionary<string, object> fields)
        {
            dynamic expandoClass = new ExpandoObject();
            expandoClass.ClassName = className;
            AssignProperties(expandoClass, fields);

            return expandoClass;
        }

        private static void AssignProperties(object myObj, Dictionary<string, object> dict)
        {
            foreach (KeyValuePair<string, object> item in dict)
            {
                // A key named ClassName overwrites the name set first.
                var dict1 = (IDictionary<string, object>)myObj;
                dict1[item.Key] = item.Value;
            }
        }
    }
}
