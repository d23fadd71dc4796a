using System;
using System.Collections.Generic;
using System.Reflection;

namespace ValdaLor.Controls
{
    /// <summary>
    /// Typed access to an ObjectListView whose models are all of type T.
    /// </summary>
    public class TypedObjectListView<T>
    {
        private readonly ObjectListView listView;

        public TypedObjectListView(ObjectListView olv)
        {
            listView = olv;
        }

        /// <summary>
        /// Resolves each column's AspectName against T once, so cells are read without a lookup
        /// by name per row. A column whose path T does not have keeps the lookup at run time.
        /// </summary>
        public void GenerateAspectGetters()
        {
            for (int i = 0; i < listView.Columns.Count; i++)
            {
                OLVColumn column = listView.GetColumn(i);
                if (string.IsNullOrEmpty(column.AspectName))
                    continue;
                var path = new List<MemberInfo>();
                Type type = typeof(T);
                foreach (string name in column.AspectName.Split('.'))
                {
                    MemberInfo member = OLVColumn.FindMember(type, name);
                    if (member == null)
                    {
                        path = null;
                        break;
                    }
                    path.Add(member);
                    type = member is PropertyInfo p ? p.PropertyType : ((FieldInfo)member).FieldType;
                }
                if (path != null)
                    column.AspectGetter = model => GetPathValue(model, path);
            }
        }

        private static object GetPathValue(object model, List<MemberInfo> path)
        {
            object value = model;
            foreach (MemberInfo member in path)
            {
                if (value == null)
                    return null;
                value = member is PropertyInfo p ? p.GetValue(value, null) : ((FieldInfo)member).GetValue(value);
            }
            return value;
        }
    }
}
