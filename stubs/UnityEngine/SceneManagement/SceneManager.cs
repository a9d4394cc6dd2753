// Stand-in for the Unity engine: SceneManager; loading a scene replaces the scene's objects (but those kept by DontDestroyOnLoad).
using System;

namespace UnityEngine.SceneManagement
{
    public static partial class SceneManager
    {
        static Scene s_active = new Scene("", 0);

        public static event Action<Scene, LoadSceneMode> sceneLoaded;

        public static Scene GetActiveScene() { return s_active; }

        public static void LoadScene(string sceneName) { LoadScene(sceneName, LoadSceneMode.Single); }
        public static void LoadScene(int sceneBuildIndex) { Switch(new Scene("", sceneBuildIndex), LoadSceneMode.Single); }
        public static void LoadScene(string sceneName, LoadSceneMode mode) { Switch(new Scene(sceneName, -1), mode); }

        public static AsyncOperation LoadSceneAsync(string sceneName) { return LoadSceneAsync(sceneName, LoadSceneMode.Single); }
        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode)
        {
            var scene = new Scene(sceneName, -1);
            return new AsyncOperation(() => Switch(scene, mode));
        }

        // The scene's content isn't here: a loaded scene is empty.
        static void Switch(Scene scene, LoadSceneMode mode)
        {
            if (mode == LoadSceneMode.Single)
            {
                Engine.UnloadScene();
                s_active = scene;
                Time.LevelLoaded();
            }
            sceneLoaded?.Invoke(scene, mode);
        }

        internal static void Clear() { s_active = new Scene("", 0); sceneLoaded = null; }
    }

    public enum LoadSceneMode { Single = 0, Additive = 1 }

    public partial struct Scene
    {
        internal Scene(string name, int buildIndex) { this.name = name; this.buildIndex = buildIndex; }
        public string name { get; }
        public int buildIndex { get; }
        public bool isLoaded { get { return true; } }
    }
}
