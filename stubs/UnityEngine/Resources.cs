// Stand-in for UnityEngine.Resources: loads assets from Assets/Resources beside the binaries (cached, as Unity does).
//
// Load(path) tries, in order:
//   <path>.txt    -> TextAsset whose text is the file
//   <path>.prefab -> an unawakened GameObject prefab (Object.Instantiate makes a live copy), format below
//   <path>.png    -> a blank placeholder Texture2D (the file's content is not read)
//   <path>.ttf    -> a dynamic Font; an empty file is a font with no glyphs (draws nothing)
//   nothing       -> null
// Prefab format, one line each; blank lines and lines starting with # are skipped:
//   TypeName field=value field=value ...   adds a component (looked up in all loaded assemblies, then in
//                                          UnityEngine) to the current object and sets public fields or
//                                          properties; "Transform ..." sets the object's own Transform
//                                          ("Transform name=X position=1,2,3" also renames the object).
//   child <name>                           starts a child object; the lines below it that are indented
//                                          deeper than the "child" line belong to the child.
// The root object is named after the file. A value is one word, or "double quoted" to hold spaces.
// Values: numbers, true/false, enum names; Vector2/Vector3/Color as 1,2,3; arrays as a,b,c;
// a field of an engine object type (Font, Texture, GameObject, TextAsset) takes a resource path loaded with Load.
// Example:
//   ResourcePreload resources=prefabs/a,prefabs/b
//   child model
//     Transform position=0,1,0 localScale=2,2,2
//     Animation clips=idle:1.0,damage:0.5
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;

namespace UnityEngine
{
    public sealed class Resources
    {
        internal static Dictionary<string, Object> cache = new Dictionary<string, Object>();
        static string root = Path.Combine(AppContext.BaseDirectory, "Assets", "Resources");

        public static Object Load(string path)
        {
            Object o;
            if (!cache.TryGetValue(path, out o))
            {
                o = cache[path] = Read(path);
            }
            return o;
        }

        public static T Load<T>(string path) where T : Object
        {
            return Load(path) as T;
        }

        static Object Read(string path)
        {
            string file = Path.Combine(root, path);
            string name = Path.GetFileName(path);
            if (File.Exists(file + ".txt"))
            {
                return new TextAsset { name = name, text = File.ReadAllText(file + ".txt") };
            }
            if (File.Exists(file + ".prefab"))
            {
                return Prefab(name, File.ReadAllLines(file + ".prefab"));
            }
            if (File.Exists(file + ".png"))
            {
                return new Texture2D(4, 4) { name = name };
            }
            if (File.Exists(file + ".ttf"))
            {
                return new Font(name) { hasGlyphs = new FileInfo(file + ".ttf").Length > 0 };
            }
            return null;
        }

        static GameObject Prefab(string name, string[] lines)
        {
            GameObject root = new GameObject(name, false);
            Stack<KeyValuePair<int, GameObject>> stack = new Stack<KeyValuePair<int, GameObject>>();
            stack.Push(new KeyValuePair<int, GameObject>(-1, root));
            foreach (string line in lines)
            {
                string text = line.Trim();
                if (text.Length == 0 || text.StartsWith("#"))
                {
                    continue;
                }
                int indent = line.Length - line.TrimStart().Length;
                while (indent <= stack.Peek().Key)
                {
                    stack.Pop();
                }
                GameObject go = stack.Peek().Value;
                if (text.StartsWith("child "))
                {
                    GameObject child = new GameObject(text.Substring(6).Trim(), false);
                    child.transform.SetParent(go.transform);
                    stack.Push(new KeyValuePair<int, GameObject>(indent, child));
                    continue;
                }
                string typeName = text.Split(' ')[0];
                Type type = FindType(typeName);
                if (type == null)
                {
                    throw new Exception("prefab " + name + ": unknown component " + typeName);
                }
                Component c = type == typeof(Transform) ? go.transform : go.Add(type);
                foreach (Match m in Regex.Matches(text.Substring(typeName.Length), "(\\w+)=(\"[^\"]*\"|\\S+)"))
                {
                    Set(c, m.Groups[1].Value, m.Groups[2].Value.Trim('"'));
                }
            }
            return root;
        }

        static Type FindType(string name)
        {
            for (int pass = 0; pass < 2; pass++)
            {
                foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
                {
                    Type t = a.GetType(name) ?? a.GetType("UnityEngine." + name);
                    if (t != null && typeof(Component).IsAssignableFrom(t))
                    {
                        return t;
                    }
                }
                // 游戏的程序集可能还没被加载
                foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
                {
                    foreach (AssemblyName r in a.GetReferencedAssemblies())
                    {
                        try { Assembly.Load(r); } catch (Exception) { }
                    }
                }
            }
            return null;
        }

        static void Set(Component c, string member, string value)
        {
            FieldInfo f = c.GetType().GetField(member);
            PropertyInfo p = f == null ? c.GetType().GetProperty(member) : null;
            if (f == null && p == null)
            {
                throw new Exception(c.GetType().Name + " has no field " + member);
            }
            Type t = f != null ? f.FieldType : p.PropertyType;
            object v = Convert(t, value);
            if (f != null)
            {
                f.SetValue(c, v);
            }
            else
            {
                p.SetValue(c, v);
            }
        }

        static object Convert(Type t, string value)
        {
            if (t == typeof(string))
            {
                return value;
            }
            if (t.IsEnum)
            {
                return Enum.Parse(t, value);
            }
            if (typeof(Object).IsAssignableFrom(t))
            {
                return Load(value);
            }
            string[] parts = value.Split(',');
            if (t.IsArray)
            {
                Array a = Array.CreateInstance(t.GetElementType(), parts.Length);
                for (int i = 0; i < parts.Length; i++)
                {
                    a.SetValue(Convert(t.GetElementType(), parts[i]), i);
                }
                return a;
            }
            if (t == typeof(Vector2) || t == typeof(Vector3) || t == typeof(Color))
            {
                float[] n = Array.ConvertAll(parts, x => float.Parse(x, CultureInfo.InvariantCulture));
                if (t == typeof(Vector2))
                {
                    return new Vector2(n[0], n[1]);
                }
                if (t == typeof(Vector3))
                {
                    return new Vector3(n[0], n[1], n[2]);
                }
                return new Color(n[0], n[1], n[2], n.Length > 3 ? n[3] : 1);
            }
            return System.Convert.ChangeType(value, t, CultureInfo.InvariantCulture);
        }
    }
}
