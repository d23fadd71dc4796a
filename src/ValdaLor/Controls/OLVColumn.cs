using System;
using System.Reflection;
using System.Windows.Forms;

namespace ValdaLor.Controls
{
    public delegate string AspectToStringConverterDelegate(object value);

    /// <summary>
    /// A column of an ObjectListView. Its cells are read from each model by AspectName, a property
    /// or field name that may be a dotted path such as "GroupInfo.Name", and turned into text by
    /// AspectToStringConverter.
    /// </summary>
    public class OLVColumn : ColumnHeader
    {
        /// <summary>Set by TypedObjectListView.GenerateAspectGetters; null means lookup by name at run time.</summary>
        internal Func<object, object> AspectGetter;

        public OLVColumn()
        {
        }

        public OLVColumn(string title, string aspect)
        {
            Text = title;
            AspectName = aspect;
        }

        public string AspectName { get; set; }

        public AspectToStringConverterDelegate AspectToStringConverter { get; set; }

        public bool CellEditUseWholeCell { get; set; }

        /// <summary>
        /// The raw value of the cell. An empty AspectName, a null on the path or a name the model
        /// does not have gives null.
        /// </summary>
        internal object GetValue(object model)
        {
            if (AspectGetter != null)
                return AspectGetter(model);
            if (string.IsNullOrEmpty(AspectName))
                return null;
            string[] names = AspectName.Split('.');
            return GetPathValue(model, names, names.Length);
        }

        /// <summary>
        /// Follows the first <paramref name="count"/> names of the path from the model.
        /// </summary>
        private static object GetPathValue(object model, string[] names, int count)
        {
            object value = model;
            for (int i = 0; i < count; i++)
            {
                if (value == null)
                    return null;
                MemberInfo member = FindMember(value.GetType(), names[i]);
                if (member == null)
                    return null;
                value = member is PropertyInfo p ? p.GetValue(value, null) : ((FieldInfo)member).GetValue(value);
            }
            return value;
        }

        internal string GetStringValue(object model)
        {
            object value = GetValue(model);
            if (AspectToStringConverter != null)
                return AspectToStringConverter(value) ?? "";
            return value == null ? "" : value.ToString();
        }

        /// <summary>
        /// Writes an edited value back to the model when the last member of the path is writable
        /// and accepts the value's type.
        /// </summary>
        internal void PutValue(object model, object value)
        {
            if (string.IsNullOrEmpty(AspectName))
                return;
            string[] names = AspectName.Split('.');
            object target = GetPathValue(model, names, names.Length - 1);
            if (target == null)
                return;
            MemberInfo member = FindMember(target.GetType(), names[names.Length - 1]);
            if (member is PropertyInfo p && p.CanWrite && p.PropertyType.IsInstanceOfType(value))
                p.SetValue(target, value, null);
            else if (member is FieldInfo f && f.FieldType.IsInstanceOfType(value))
                f.SetValue(target, value);
        }

        internal static MemberInfo FindMember(Type type, string name)
        {
            return (MemberInfo)type.GetProperty(name, BindingFlags.Public | BindingFlags.Instance)
                ?? type.GetField(name, BindingFlags.Public | BindingFlags.Instance);
        }
    }
}
