// Stand-in for the Unity engine and its Addressables package: only the members this project calls.
namespace UnityEngine
{
    public class ScriptableObject
    {
    }

    public class CreateAssetMenuAttribute : System.Attribute
    {
        public string menuName { get; set; }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            System.Console.WriteLine(message);
        }
    }
}

namespace UnityEngine.AddressableAssets
{
    public class AssetReference
    {
        public AssetReference(string guid)
        {
            RuntimeKey = guid;
        }

        public string RuntimeKey { get; }

        // Valid only when the key is a well-formed asset GUID.
        public bool RuntimeKeyIsValid()
        {
            return System.Guid.TryParse(RuntimeKey, out _);
        }
    }
}
