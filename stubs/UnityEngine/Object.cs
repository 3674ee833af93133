// Stand-in for the Unity engine's UnityEngine.Object (not the engine): a name, a destroyed mark
// that Unity's truthiness reads, and the Instantiate, Destroy and DontDestroyOnLoad calls that
// PurrNet's UnityProxy hands on to. Destroy acts at once instead of at the end of the frame.
namespace UnityEngine
{
    public class Object
    {
        private bool _destroyed;

        public string name { get; set; }

        /// <summary>
        /// Set by DontDestroyOnLoad; Unity moves such objects out of the scene that is unloaded.
        /// </summary>
        public bool keptAcrossSceneLoads { get; private set; }

        public static implicit operator bool(Object exists)
        {
            return exists is not null && !exists._destroyed;
        }

        public static GameObject Instantiate(GameObject original, Transform parent)
        {
            var copy = new GameObject(original.name + "(Clone)");
            copy.transform.parent = parent;
            return copy;
        }

        /// <summary>
        /// A destroyed game object leaves its parent and takes its children with it.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (obj is GameObject gameObject)
            {
                gameObject.transform.parent = null;
            }

            MarkDestroyed(obj);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            target.keptAcrossSceneLoads = true;
        }

        private static void MarkDestroyed(Object obj)
        {
            obj._destroyed = true;
            if (obj is GameObject gameObject)
            {
                for (var i = 0; i < gameObject.transform.childCount; i++)
                {
                    MarkDestroyed(gameObject.transform.GetChild(i).gameObject);
                }
            }
        }
    }
}
