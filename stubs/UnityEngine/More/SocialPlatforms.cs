// Stand-in for Unity's UnityEngine.SocialPlatforms (not the engine): only the namespace that a file names.
namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser
    {
    }
}
