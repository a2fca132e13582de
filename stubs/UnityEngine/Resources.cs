// Stand-in for the Unity engine (UnityEngine): Resources.Load over the build output's Resources
// folder, and the audio types. A view (.prefab) is plain text, one line per object or field,
// parents before children:
//   path : Component Component     adds a child object at path ("." is the root, "a/b" a child of a)
//   !path                          the object at path starts inactive
//   path.Component.field = value   a number, text, "x y z", an enum name, or @path for an object
// A .wav file loads as an AudioClip with its length; nothing is played aloud.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Resources
    {
        private static Dictionary<string, Type> _types = new Dictionary<string, Type>();

        /// <summary>
        /// Each call reads the file again and builds new objects, while Unity returns the same
        /// loaded asset for repeated loads of a path.
        /// </summary>
        public static Object Load(string path)
        {
            string folder = Path.Combine(Application.dataPath, "Resources", Path.GetDirectoryName(path));
            string stem = Path.GetFileName(path);
            string view = Path.Combine(folder, stem + ".prefab");
            string sound = Path.Combine(folder, stem + ".wav");
            if (File.Exists(view))
            {
                return LoadView(view, stem);
            }
            if (File.Exists(sound))
            {
                byte[] wav = File.ReadAllBytes(sound);
                AudioClip clip = new AudioClip();
                clip.name = stem;
                // The length in seconds is the data past a 44-byte header divided by the byte rate
                // stored at offset 28 of the standard WAV header. For example, 88244 bytes at
                // 88200 bytes per second give 1 second. Unity takes the length from the decoded
                // clip.
                clip.length = (wav.Length - 44) / (float)BitConverter.ToInt32(wav, 28);
                return clip;
            }
            return null;
        }

        private static GameObject LoadView(string file, string name)
        {
            GameObject root = new GameObject(name, true);
            foreach (string raw in File.ReadAllLines(file))
            {
                string line = raw.Trim();
                int eq = line.IndexOf(" = ");
                if (line.StartsWith("!"))
                {
                    Node(root, line.Substring(1), true)._active = false;
                }
                else if (eq > 0)
                {
                    string left = line.Substring(0, eq);
                    string member = left.Substring(left.LastIndexOf('.') + 1);
                    left = left.Substring(0, left.LastIndexOf('.'));
                    int dot = left.LastIndexOf('.');
                    Component c = Node(root, dot > 0 ? left.Substring(0, dot) : ".", false).GetComponent(FindType(left.Substring(dot + 1)));
                    FieldInfo field = c.GetType().GetField(member);
                    PropertyInfo property = c.GetType().GetProperty(member);
                    Type type = field != null ? field.FieldType : property.PropertyType;
                    object value = Parse(type, line.Substring(eq + 3), root);
                    if (field != null)
                    {
                        field.SetValue(c, value);
                    }
                    else
                    {
                        property.SetValue(c, value);
                    }
                }
                else if (line.Length > 0)
                {
                    string[] parts = line.Split(':');
                    GameObject go = Node(root, parts[0].Trim(), true);
                    foreach (string typeName in parts.Length > 1 ? parts[1].Split(' ', StringSplitOptions.RemoveEmptyEntries) : new string[0])
                    {
                        go.AddComponent(FindType(typeName));
                    }
                }
            }
            return root;
        }

        private static GameObject Node(GameObject root, string path, bool create)
        {
            GameObject go = root;
            foreach (string part in path == "." ? new string[0] : path.Split('/'))
            {
                Transform child = go.transform.Find(part);
                if (child == null && create)
                {
                    child = new GameObject(part, true).transform;
                    child.SetParent(go.transform);
                }
                go = child.gameObject;
            }
            return go;
        }

        private static object Parse(Type type, string text, GameObject root)
        {
            if (text.StartsWith("@"))
            {
                GameObject go = Node(root, text.Substring(1), false);
                return type == typeof(GameObject) ? go : (object)go.GetComponent(type);
            }
            if (type.IsEnum)
            {
                return Enum.Parse(type, text);
            }
            if (type == typeof(Vector3))
            {
                float[] v = text.Split(' ').Select(s => float.Parse(s, CultureInfo.InvariantCulture)).ToArray();
                return new Vector3(v[0], v[1], v[2]);
            }
            return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
        }

        private static Type FindType(string name)
        {
            Type type;
            if (!_types.TryGetValue(name, out type))
            {
                string stubs = typeof(Component).Assembly.GetName().Name;
                type = AppDomain.CurrentDomain.GetAssemblies()
                    .Where(a => a == typeof(Component).Assembly || a.GetReferencedAssemblies().Any(r => r.Name == stubs))
                    .SelectMany(a => a.GetTypes())
                    .First(t => t.Name == name && typeof(Component).IsAssignableFrom(t));
                _types[name] = type;
            }
            return type;
        }
    }

    public class AudioClip : Object
    {
        public float length;
    }

    public enum AudioRolloffMode
    {
        Linear
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool mute;
        public bool loop;
        public float volume = 1;
        public AudioRolloffMode rolloffMode;

        public bool isPlaying { get; private set; }

        /// <summary>
        /// Only sets the flag, so isPlaying stays true forever; in Unity it turns false when a
        /// non-looping clip ends.
        /// </summary>
        public void Play()
        {
            isPlaying = true;
        }
    }
}
