// Stand-in for PurrNet's UnityProxy (not PurrNet): hands each call on to the Unity engine
// stand-in's Object methods.
using UnityEngine;

namespace PurrNet
{
    public static class UnityProxy
    {
        public static GameObject Instantiate(GameObject original, Transform parent)
        {
            return Object.Instantiate(original, parent);
        }

        public static void Destroy(Object obj)
        {
            Object.Destroy(obj);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            Object.DontDestroyOnLoad(target);
        }
    }
}
