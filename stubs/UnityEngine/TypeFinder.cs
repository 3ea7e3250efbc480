// Part of the engine stand-in: finds a class by its name among the loaded assemblies and the game's assemblies beside this one.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
    internal static class TypeFinder
    {
        static readonly Dictionary<string, Type> found = new Dictionary<string, Type>();
        static bool besideLoaded;

        // A Component class by name ("Rigidbody", "UILabel", "MotorPlayer" or a full name).
        public static Type FindComponent(string name)
        {
            return Find(name, typeof(Component));
        }

        // A class by name that is (or derives from) baseType; the global namespace and UnityEngine come first.
        public static Type Find(string name, Type baseType)
        {
            if (string.IsNullOrEmpty(name))
                return null;
            string key = baseType.FullName + "|" + name;
            Type type;
            if (found.TryGetValue(key, out type))
                return type;
            type = Search(name, baseType);
            if (type == null && !besideLoaded)
            {
                LoadAssembliesBeside();
                type = Search(name, baseType);
            }
            if (type != null)
                found[key] = type;
            return type;
        }

        static Type Search(string name, Type baseType)
        {
            Type best = null;
            int bestRank = int.MaxValue;
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (assembly.IsDynamic)
                    continue;
                foreach (Type t in TypesOf(assembly))
                {
                    if (t.Name != name && t.FullName != name)
                        continue;
                    if (!baseType.IsAssignableFrom(t))
                        continue;
                    int rank = t.FullName == name ? 0 : t.Namespace == "UnityEngine" ? 1 : 2;
                    if (rank < bestRank)
                    {
                        best = t;
                        bestRank = rank;
                    }
                }
            }
            return best;
        }

        static Type[] TypesOf(Assembly assembly)
        {
            try
            {
                return assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                List<Type> loaded = new List<Type>();
                foreach (Type t in e.Types)
                {
                    if (t != null)
                        loaded.Add(t);
                }
                return loaded.ToArray();
            }
        }

        // The game's assemblies (Game.dll) sit beside this one and may not be loaded yet.
        static void LoadAssembliesBeside()
        {
            besideLoaded = true;
            string dir = Path.GetDirectoryName(typeof(TypeFinder).Assembly.Location);
            if (string.IsNullOrEmpty(dir) || !Directory.Exists(dir))
                return;
            HashSet<string> loadedNames = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
                loadedNames.Add(assembly.GetName().Name);
            foreach (string file in Directory.GetFiles(dir, "*.dll"))
            {
                try
                {
                    AssemblyName assemblyName = AssemblyName.GetAssemblyName(file);
                    if (loadedNames.Contains(assemblyName.Name))
                        continue;
                    Assembly.LoadFrom(file);
                }
                catch (Exception)
                {
                    // Not a managed assembly, or one that cannot load here: it holds no classes for the data.
                }
            }
        }
    }
}
