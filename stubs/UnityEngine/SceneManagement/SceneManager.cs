// Stand-in for the Unity engine: SceneManager; loading a scene replaces the scene's objects (but those kept by DontDestroyOnLoad).
namespace UnityEngine.SceneManagement
{
    public static partial class SceneManager
    {
        static Scene s_active = new Scene("");

        public static Scene GetActiveScene() { return s_active; }

        // As in the engine, the scene changes on the next frame, not during the caller's.
        public static void LoadScene(string sceneName) { LoadSceneAsync(sceneName); }

        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            var scene = new Scene(sceneName);
            return new AsyncOperation(() => Switch(scene));
        }

        // The scene's content isn't here: a loaded scene is empty.
        static void Switch(Scene scene)
        {
            Engine.UnloadScene();
            s_active = scene;
        }

        internal static void Clear() { s_active = new Scene(""); }
    }

    public partial struct Scene
    {
        internal Scene(string name) { this.name = name; }
        public string name { get; }
    }
}
