// Stand-in for the game engine, which is not part of this project: only the members that the
// scripts in src/ call, so that they build and run as a console program.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
    public class Object
    {
        public string name;
    }

    public class TextAsset : Object
    {
        public string text;
    }

    public class Sprite : Object
    {
    }

    public class MonoBehaviour
    {
        // Llama al método del componente por su nombre, aunque sea privado, si lo tiene
        public void SendMessage(string methodName)
        {
            MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            method?.Invoke(this, null);
        }
    }

    [System.AttributeUsage(System.AttributeTargets.Field)]
    public class HeaderAttribute : System.Attribute
    {
        public HeaderAttribute(string header)
        {
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            System.Console.WriteLine(message);
        }
    }

    public static class Application
    {
        public static string dataPath = Path.Combine(Directory.GetCurrentDirectory(), "Assets");
    }

    public static class JsonUtility
    {
        static readonly JsonSerializerOptions Options = new JsonSerializerOptions { IncludeFields = true };

        public static string ToJson(object obj)
        {
            return JsonSerializer.Serialize(obj, obj.GetType(), Options);
        }

        public static T FromJson<T>(string json)
        {
            return JsonSerializer.Deserialize<T>(json, Options);
        }
    }

    /// <summary>
    /// Paths are relative to dataPath/Resources and omit the extension. A .png file loads as a
    /// Sprite, any other file as a TextAsset.
    /// </summary>
    public static class Resources
    {
        public static T Load<T>(string path) where T : Object
        {
            string name = Path.GetFileName(path);
            return LoadAll<T>(Path.GetDirectoryName(path)).FirstOrDefault(asset => asset.name == name);
        }

        public static T[] LoadAll<T>(string path) where T : Object
        {
            string folder = Path.Combine(Application.dataPath, "Resources", path);
            if (!Directory.Exists(folder))
                return new T[0];

            return Directory.GetFiles(folder).Select(LoadFile).OfType<T>().ToArray();
        }

        static Object LoadFile(string file)
        {
            string name = Path.GetFileNameWithoutExtension(file);
            if (Path.GetExtension(file) == ".png")
                return new Sprite { name = name };

            return new TextAsset { name = name, text = File.ReadAllText(file) };
        }
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, string> Values = new Dictionary<string, string>();

        public static bool HasKey(string key)
        {
            return Values.ContainsKey(key);
        }

        public static void SetString(string key, string value)
        {
            Values[key] = value;
        }

        public static string GetString(string key)
        {
            return Values.TryGetValue(key, out string value) ? value : "";
        }
    }
}

namespace UnityEngine.UI
{
    public class Image
    {
        public Sprite sprite;
    }
}
