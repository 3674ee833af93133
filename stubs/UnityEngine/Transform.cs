// Stand-in for the Unity engine's Transform (not the engine): only the parent and child hierarchy
// of game objects, no position.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform
    {
        private readonly List<Transform> _children = new();
        private Transform _parent;

        public GameObject gameObject { get; }

        public Transform parent
        {
            get => _parent;
            set
            {
                _parent?._children.Remove(this);
                _parent = value;
                _parent?._children.Add(this);
            }
        }

        public int childCount => _children.Count;

        internal Transform(GameObject gameObject)
        {
            this.gameObject = gameObject;
        }

        public Transform GetChild(int index)
        {
            return _children[index];
        }
    }
}
