/*
 * Builds lists of (integer value, title) pairs for enum types by reflecting over their public
 * static fields and keeping only those marked with MemberTitle. GetInstance hands out one lazily
 * created instance, and its dictionary caches each non-empty list per type, so reflection runs
 * once per titled enum. A type that is not an enum, or an enum with no titled members, produces an
 * empty list that is not cached, so GetList returns null for it and repeats the reflection on
 * every call.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Rose.Common.BusinessLayer.Coding
{
    public class StaticEnumFactory
    {
        public const string KeyName = "Key";
        public const string ValueName = "Value";
        private Dictionary<Type, List<KeyValuePair<int, string>>> Collections { set; get; }

        static StaticEnumFactory singltone = null;

        private StaticEnumFactory()
        {
            Collections = new Dictionary<Type, List<KeyValuePair<int, string>>>();
        }

        /// <summary>
        /// Returns the cached list object itself, so any change a caller makes to it shows up in
        /// later calls for the same type.
        /// </summary>
        public List<KeyValuePair<int, string>> GetList(Type enumType)
        {
            if (!Collections.ContainsKey(enumType))
            {
                List<KeyValuePair<int, string>> lst = GetEnumList(enumType);
                if (lst.Count > 0)
                    Collections.Add(enumType, lst);
            }
            if (Collections.ContainsKey(enumType))
                return Collections[enumType];
            return null;
        }
        public static StaticEnumFactory GetInstance()
        {
            if (singltone == null)
                singltone = new StaticEnumFactory();

            return singltone;
        }


        protected List<KeyValuePair<int, string>> GetEnumList(Type t)
        {
            List<KeyValuePair<int, string>> lst = new List<KeyValuePair<int, string>>();

            if (!t.IsEnum)
                return lst;

            // Enum values are public static fields, and the Static flag leaves out the enum's
            // instance field that holds the underlying value.
            FieldInfo[] fields = t.GetFields(BindingFlags.Static | BindingFlags.Public);

            foreach (FieldInfo item in fields)
            {
                MemberTitle memberTitle = null;

                Attribute[] attributes = Attribute.GetCustomAttributes(item);

                foreach (Attribute attr in attributes)
                {
                    if (attr is MemberTitle)
                    {
                        memberTitle = (MemberTitle)attr;
                        // The search stops at the first MemberTitle, so its Name is the title
                        // used.
                        break;
                    }

                }

                if (memberTitle != null)
                    lst.Add(new KeyValuePair<int, string>((Convert.ToInt32(item.GetRawConstantValue())), memberTitle.Name));


            }

            return lst;
        }


    }
}
