using System;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;

namespace Raltanex.MyRepository.Utils
{
    /// <summary>
    /// Lets the binary formatter build only what the repository's data is made of: the types of
    /// this library, and the plain values and collections of the framework. Any other type, a
    /// delegate among them, is refused before it is built.
    /// </summary>
    internal sealed class DataSerializationBinder : SerializationBinder
    {
        private static readonly string[] frameworkAssemblies = { "mscorlib", "System", "System.Drawing" };
        private static readonly string[] frameworkNamespaces = { "System", "System.Collections", "System.Collections.Generic", "System.Collections.Specialized", "System.Drawing", "System.Text.RegularExpressions" };

        public override Type BindToType(string assemblyName, string typeName)
        {
            // The assembly is checked by its simple name first, so that no other assembly is loaded.
            string name = new AssemblyName(assemblyName).Name;
            Type type = name == typeof(DataSerializationBinder).Assembly.GetName().Name || frameworkAssemblies.Contains(name)
                ? Type.GetType(String.Format("{0}, {1}", typeName, assemblyName), false)
                : null;
            if (type == null || !IsAllowed(type))
                throw new SerializationException("Unexpected type in data: " + typeName);
            return type;
        }

        private static bool IsAllowed(Type type)
        {
            if (type.IsArray)
                return IsAllowed(type.GetElementType());
            if (type.IsGenericType && !type.GetGenericArguments().All(IsAllowed))
                return false;
            if (type.Assembly == typeof(DataSerializationBinder).Assembly)
                return true;
            return frameworkAssemblies.Contains(type.Assembly.GetName().Name) && frameworkNamespaces.Contains(type.Namespace)
                && !typeof(Delegate).IsAssignableFrom(type) && type.FullName != "System.DelegateSerializationHolder";
        }
    }
}
