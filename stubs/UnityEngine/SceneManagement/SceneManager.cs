// Stand-ins for UnityEngine.SceneManagement.SceneManager and Scene (engine not here): LoadScene
// takes effect at the next frame (Engine builds the registered scene); GetActiveScene answers the
// loaded scene's name.
namespace UnityEngine.SceneManagement
{
    public class SceneManager
    {
        public static void LoadScene(string sceneName)
        {
            Engine.RequestSceneLoad(sceneName);
        }

        public static Scene GetActiveScene()
        {
            return new Scene(Engine.activeSceneName);
        }
    }

    public struct Scene
    {
        private readonly string sceneName;

        internal Scene(string name)
        {
            sceneName = name;
        }

        public string name
        {
            get { return sceneName; }
        }
    }
}
