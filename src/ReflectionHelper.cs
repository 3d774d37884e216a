using System;
using System.Reflection;

namespace IxriLin
{
    /// <summary>
    /// Creates the forms the wizard opens by type name.
    /// </summary>
    internal static class ReflectionHelper
    {
        /// <summary>
        /// Creates the class of this assembly that typeName names, by full name
        /// ("IxriLin.GUI.Dialogs.frmClientSetting") or by short name ("frmClientSetting"), with its
        /// parameterless constructor. A name that matches no class throws TypeLoadException.
        /// </summary>
        public static object CreateInstance(string typeName)
        {
            Assembly assembly = typeof(ReflectionHelper).Assembly;
            Type type = assembly.GetType(typeName);
            if (type == null)
            {
                foreach (Type candidate in assembly.GetTypes())
                {
                    if (candidate.Name == typeName)
                    {
                        type = candidate;
                        break;
                    }
                }
            }
            if (type == null)
            {
                throw new TypeLoadException("No class named '" + typeName + "' in " + assembly.GetName().Name);
            }
            return Activator.CreateInstance(type, true);
        }
    }
}
