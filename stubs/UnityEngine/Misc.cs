// Stand-in for the Unity engine (UnityEngine): PlayerPrefs (in memory), Debug (to the console),
// Random, Application, HideInInspector, and WWW with AssetBundle, where a bundle is a folder and
// LoadAll makes one object of the asked type per file, and a missing folder is a failed download.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        private static Dictionary<string, int> _ints = new Dictionary<string, int>();

        public static int GetInt(string key, int defaultValue = 0)
        {
            int value;
            return _ints.TryGetValue(key, out value) ? value : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            _ints[key] = value;
        }

        public static void DeleteAll()
        {
            _ints.Clear();
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        public static void LogWarning(object message)
        {
            Console.WriteLine("Warning: " + message);
        }

        public static void LogError(object message)
        {
            Console.Error.WriteLine("Error: " + message);
        }
    }

    public static class Random
    {
        private static System.Random _random = new System.Random();

        public static int Range(int min, int max)
        {
            return _random.Next(min, max);
        }

        public static Vector3 insideUnitSphere
        {
            get
            {
                Vector3 v;
                do
                {
                    v = new Vector3((float)_random.NextDouble() * 2 - 1, (float)_random.NextDouble() * 2 - 1, (float)_random.NextDouble() * 2 - 1);
                }
                while (v.x * v.x + v.y * v.y + v.z * v.z > 1);
                return v;
            }
        }
    }

    public static class Application
    {
        public static string dataPath
        {
            // Gives the folder the program runs from, without a trailing slash, rather than
            // Unity's game data folder.
            get { return AppContext.BaseDirectory.TrimEnd('/', '\\'); }
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HideInInspector : Attribute
    {
    }

    public class WWW
    {
        private AssetBundle _assetBundle;
        private string _error;

        /// <summary>
        /// Opens the folder at once in the constructor, so the bundle or error is ready
        /// immediately; Unity's WWW fetches over time.
        /// </summary>
        public WWW(string url)
        {
            string folder = url.StartsWith("file://") ? url.Substring("file://".Length) : url;
            if (Directory.Exists(folder))
            {
                _assetBundle = new AssetBundle(folder);
            }
            else
            {
                _error = "Couldn't open file " + folder;
            }
        }

        public AssetBundle assetBundle
        {
            get { return _assetBundle; }
        }

        public string error
        {
            get { return _error; }
        }
    }

    public class AssetBundle : Object
    {
        private string _folder;

        internal AssetBundle(string folder)
        {
            _folder = folder;
        }

        public Object[] LoadAll(Type type)
        {
            string[] files = Directory.GetFiles(_folder);
            Array.Sort(files, StringComparer.Ordinal);
            List<Object> assets = new List<Object>();
            foreach (string file in files)
            {
                Object asset = (Object)Activator.CreateInstance(type);
                asset.name = Path.GetFileNameWithoutExtension(file);
                foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                {
                    if (field.FieldType == typeof(byte[]))
                    {
                        field.SetValue(asset, File.ReadAllBytes(file));
                        break;
                    }
                }
                assets.Add(asset);
            }
            return assets.ToArray();
        }

        /// <summary>
        /// Does nothing here; Unity unloads the bundle and, when passed true, also destroys the
        /// objects loaded from it.
        /// </summary>
        public void Unload(bool unloadAllLoadedObjects)
        {
        }
    }
}
