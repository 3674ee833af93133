// Stand-in for the Unity engine's ScriptableObject (not the engine): a data asset made with
// CreateInstance.
namespace UnityEngine
{
    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject, new()
        {
            return new T();
        }
    }
}
