// Stand-ins for UnityEngine.SceneManagement.SceneManager and Scene (engine not here): LoadScene
// takes effect at the next frame (Engine builds the registered scene); GetActiveScene answers the
// loaded scene's name; sceneLoaded is raised after the scene's objects are built and awake,
// before their Start (as the engine does), which lets a test lay in scene content.
using UnityEngine.Events;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode
    {
        Single,
        Additive
    }

    public class SceneManager
    {
        public static event UnityAction<Scene, LoadSceneMode> sceneLoaded;

        internal static void RaiseSceneLoaded(string name)
        {
            if (sceneLoaded != null)
            {
                sceneLoaded(new Scene(name), LoadSceneMode.Single);
            }
        }

        // Engine.Reset drops the listeners with everything else.
        internal static void ClearSceneLoaded()
        {
            sceneLoaded = null;
        }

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
