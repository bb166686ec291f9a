// Stand-in for Unity's Profiling namespace (not the engine): the game only names the namespace.
namespace UnityEngine.Profiling
{
    public static class Profiler { }
}
