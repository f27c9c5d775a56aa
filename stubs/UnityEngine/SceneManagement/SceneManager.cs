// Stand-in for the Unity engine's UnityEngine.SceneManagement. Not Unity: the scene is rebuilt by
// the builder the host registered for that name, before the next frame.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName) => Engine.pendingScene = sceneName;
    }
}
