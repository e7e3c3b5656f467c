/*
 * Flattens an object's public instance fields and readable, non-indexed properties into a
 * name-to-text dictionary. For example, an object with Name null and Age 3 gives Name "" and Age
 * "3".
 */
using System.Collections.Generic;
using System.Reflection;

namespace WPFLauncher.Code
{
    public static class Web
    {
        /// <summary>
        /// 对象的公有字段和属性转为字典, 值为其字符串(null为空串)
        /// </summary>
        public static Dictionary<string, string> SerializeParamToDict(object obj)
        {
            var dict = new Dictionary<string, string>();
            // A null object gives an empty dictionary, not an exception.
            if (obj == null)
            {
                return dict;
            }
            foreach (FieldInfo field in obj.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                dict[field.Name] = (field.GetValue(obj) ?? "").ToString();
            }
            foreach (PropertyInfo property in obj.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                // Indexers are skipped because GetValue with no index arguments cannot read them.
                if (property.CanRead && property.GetIndexParameters().Length == 0)
                {
                    dict[property.Name] = (property.GetValue(obj, null) ?? "").ToString();
                }
            }
            return dict;
        }
    }
}
