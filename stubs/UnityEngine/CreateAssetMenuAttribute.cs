// Stand-in for the Unity engine's CreateAssetMenuAttribute (not the engine): the editor menu entry
// for a ScriptableObject asset; nothing reads it outside the editor.
using System;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Class)]
    public class CreateAssetMenuAttribute : Attribute
    {
        public string menuName { get; set; }
        public string fileName { get; set; }
    }
}
