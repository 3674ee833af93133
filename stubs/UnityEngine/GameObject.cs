// Stand-in for the Unity engine's GameObject (not the engine): a named object with a transform and
// no components.
namespace UnityEngine
{
    public class GameObject : Object
    {
        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform(this);
        }
    }
}
