// Stand-in for the Unity engine: scene loading, carried out at the start of the next frame with
// the builders that the player registers in Engine.scenes.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName)
        {
            Engine.sceneToLoad = sceneName;
        }
    }
}
