// Stand-in for the Unity engine's AsyncOperation and ResourceRequest (not the engine): the asset
// is loaded when the request is made, so awaiting it completes at once.
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class AsyncOperation
    {
        public TaskAwaiter GetAwaiter()
        {
            return Task.CompletedTask.GetAwaiter();
        }
    }

    public class ResourceRequest : AsyncOperation
    {
        public Object asset { get; }

        internal ResourceRequest(Object asset)
        {
            this.asset = asset;
        }
    }
}
