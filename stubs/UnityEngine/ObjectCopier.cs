// Part of the engine stand-in: Instantiate's deep copy of a hierarchy, with every reference into the copied tree pointed at the copy.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    // What is copied follows Unity's serialization: for the scripts' classes, public and [SerializeField] fields of
    // serializable types ([Serializable] classes, lists, arrays, structs, engine objects); for the stand-ins' own
    // classes every field, since they hold what Unity keeps natively. Delegates and [NonSerialized] fields are never
    // copied: the copy keeps what its constructor gave them.
    internal static class ObjectCopier
    {
        static readonly Assembly StubsAssembly = typeof(Object).Assembly;
        static readonly Dictionary<Type, bool> structHasReferences = new Dictionary<Type, bool>();

        public static Object Instantiate(Object original, bool placed, Vector3 position, Quaternion rotation)
        {
            if (Object.IsNull(original))
                throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject root = original as GameObject;
            if (root == null && original is Component)
                root = ((Component)original).gameObject;
            if (root == null)
                return CopyAsset(original);

            Dictionary<object, object> map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            GameObject copy = CopyTree(root, map);
            copy.name = root.name + "(Clone)";
            Transform t = copy.transform;
            t.localPosition = placed ? position : root.transform.position;
            t.localRotation = placed ? rotation : root.transform.rotation;
            t.localScale = root.transform.localScale;
            World.Enter(copy);
            return (Object)map[original];
        }

        // A copy of the tree, outside the world and without a parent, its components' fields copied.
        internal static GameObject CopyTree(GameObject root, Dictionary<object, object> map)
        {
            List<Component> sources = new List<Component>();
            GameObject copy = CopyObjects(root, null, map, sources);
            foreach (Component source in sources)
                CopyFields(source, map[source], map);
            return copy;
        }

        static GameObject CopyObjects(GameObject source, Transform parent, Dictionary<object, object> map, List<Component> sources)
        {
            GameObject copy = new GameObject(source.name, false);
            copy.tag = source.tag;
            copy.layer = source.layer;
            copy.SetActiveQuietly(source.activeSelf);
            map[source] = copy;

            Transform st = source.transform;
            Transform ct = copy.transform;
            map[st] = ct;
            ct.SetParentRaw(parent);
            ct.localPosition = st.localPosition;
            ct.localRotation = st.localRotation;
            ct.localScale = st.localScale;

            foreach (Component c in source.components)
            {
                if (c is Transform)
                    continue;
                Component cc = copy.Attach(c.GetType());
                Behaviour b = c as Behaviour;
                if (b != null)
                    ((Behaviour)cc).m_Enabled = b.m_Enabled;
                map[c] = cc;
                sources.Add(c);
            }
            foreach (Transform child in st.children)
                CopyObjects(child.gameObject, ct, map, sources);
            return copy;
        }

        static Object CopyAsset(Object original)
        {
            MethodInfo clone = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);
            // MemberwiseClone makes a shallow copy, so lists, arrays and class instances held in
            // fields are shared with the original. Unity copies an asset's serialized data into
            // new ones.
            Object copy = (Object)clone.Invoke(original, null);
            copy.NewIdentity();
            copy.name = original.name + "(Clone)";
            return copy;
        }

        // Copies the fields declared below the engine's base classes.
        static void CopyFields(object source, object target, Dictionary<object, object> map)
        {
            for (Type t = source.GetType(); t != null && !IsEngineBase(t); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (!IsCopied(f))
                        continue;
                    object value;
                    if (TryCopyValue(f.GetValue(source), IsStandIn(f.DeclaringType), map, out value))
                        f.SetValue(target, value);
                }
            }
        }

        static bool IsEngineBase(Type t)
        {
            return t == typeof(object) || t == typeof(ValueType) || t == typeof(Object) || t == typeof(Component)
                || t == typeof(Behaviour) || t == typeof(MonoBehaviour) || t == typeof(Transform) || t == typeof(GameObject);
        }

        static bool IsStandIn(Type t)
        {
            return t.Assembly == StubsAssembly;
        }

        static bool IsCopied(FieldInfo f)
        {
            if (f.IsStatic || f.IsLiteral || f.IsInitOnly || f.IsDefined(typeof(NonSerializedAttribute), false))
                return false;
            if (typeof(Delegate).IsAssignableFrom(f.FieldType))
                return false;
            if (IsStandIn(f.DeclaringType))
                return true;
            return f.IsPublic || f.IsDefined(typeof(SerializeField), true);
        }

        static bool IsSystemType(Type t)
        {
            return t.Assembly == typeof(object).Assembly || (t.Namespace != null && t.Namespace.StartsWith("System"));
        }

        // The copy of one field value; false when the field is not copied (the copy keeps its own value).
        static bool TryCopyValue(object value, bool standIn, Dictionary<object, object> map, out object result)
        {
            result = null;
            // A null field stays null in the copy. Unity's serializer gives a null field of a
            // [Serializable] class type a new default instance.
            if (value == null)
                return true;
            Object unityObject = value as Object;
            if (!ReferenceEquals(unityObject, null))
            {
                object mapped;
                result = map.TryGetValue(unityObject, out mapped) ? mapped : unityObject;
                return true;
            }
            if (value is Delegate)
                return false;
            Type vt = value.GetType();
            if (vt.IsPrimitive || vt.IsEnum || value is string || value is decimal)
            {
                result = value;
                return true;
            }
            if (!vt.IsValueType)
            {
                object already;
                // Through the map, a class instance reached by several fields, or through a cycle,
                // stays one shared instance in the copy. Unity's serializer copies each reference
                // to a plain class as a separate instance.
                if (map.TryGetValue(value, out already))
                {
                    result = already;
                    return true;
                }
            }
            if (vt.IsArray)
            {
                Array source = (Array)value;
                if (source.Rank != 1)
                {
                    result = value;
                    return standIn;
                }
                Array copy = Array.CreateInstance(vt.GetElementType(), source.Length);
                map[value] = copy;
                for (int i = 0; i < source.Length; i++)
                {
                    object item;
                    // An array inside an array is copied too. Unity does not serialize nested
                    // arrays or lists.
                    if (TryCopyValue(source.GetValue(i), standIn, map, out item))
                        copy.SetValue(item, i);
                }
                result = copy;
                return true;
            }
            if (vt.IsGenericType && vt.GetGenericTypeDefinition() == typeof(List<>))
            {
                IList source = (IList)value;
                IList copy = (IList)Activator.CreateInstance(vt);
                map[value] = copy;
                Type itemType = vt.GetGenericArguments()[0];
                foreach (object element in source)
                {
                    object item;
                    // A list or array inside a list is copied too. Unity does not serialize nested
                    // lists or arrays.
                    if (!TryCopyValue(element, standIn, map, out item))
                        item = itemType.IsValueType ? Activator.CreateInstance(itemType) : null;
                    copy.Add(item);
                }
                result = copy;
                return true;
            }
            if (vt.IsValueType)
            {
                if (!HasReferences(vt))
                {
                    result = value;
                    return true;
                }
                object copy = Activator.CreateInstance(vt);
                CopyFields(value, copy, map);
                result = copy;
                return true;
            }
            if (IsSystemType(vt))
            {
                // Dictionaries and the like: Unity does not serialize them; a stand-in's shares its own.
                result = value;
                return standIn;
            }
            // The test uses the value's runtime type, so a field declared as a base class keeps
            // its derived instance, with all of that instance's fields copied. Unity serializes by
            // the declared field type.
            if (standIn || IsStandIn(vt) || vt.IsDefined(typeof(SerializableAttribute), false))
            {
                object copy = NewInstance(vt);
                map[value] = copy;
                CopyFields(value, copy, map);
                result = copy;
                return true;
            }
            return false;
        }

        static bool HasReferences(Type structType)
        {
            bool has;
            if (structHasReferences.TryGetValue(structType, out has))
                return has;
            structHasReferences[structType] = false;
            foreach (FieldInfo f in structType.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                Type ft = f.FieldType;
                if (!ft.IsValueType || (!ft.IsPrimitive && !ft.IsEnum && HasReferences(ft)))
                {
                    has = true;
                    break;
                }
            }
            structHasReferences[structType] = has;
            return has;
        }

        internal static object NewInstance(Type t)
        {
            if (t.IsValueType)
                return Activator.CreateInstance(t);
            if (t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null)
                return Activator.CreateInstance(t, true);
            return RuntimeHelpers.GetUninitializedObject(t);
        }
    }
}
