// Stand-in for the Unity engine: the frame loop the host (the Player, tests) drives one frame at a time.
namespace UnityEngine
{
    public static partial class PlayerLoop
    {
        /// <summary>Set by Application.Quit; the host stops running frames when it sees it.</summary>
        public static bool QuitRequested { get; internal set; }
        static bool s_quitSent;

        /// <summary>Runs one frame of `deltaTime` seconds: starts, fixed updates, updates, invokes,
        /// coroutines, late updates, end-of-frame coroutines, then the destroys that are due.</summary>
        public static void Frame(float deltaTime)
        {
            Time.Advance(deltaTime);
            AsyncOperation.CompleteDue();
            Engine.RunStarts();
            // As the engine does, a long frame runs at most a third of a second of fixed steps.
            if (Time.time - Time.fixedTime > 1f / 3f) Time.fixedTime = Time.time - 1f / 3f;
            while (Time.fixedTime + Time.fixedDeltaTime <= Time.time)
            {
                Time.fixedTime += Time.fixedDeltaTime;
                Engine.RunMessage("FixedUpdate");
            }
            Engine.RunStarts();
            Engine.RunMessage("Update");
            Engine.RunInvokes();
            Engine.RunCoroutines(false);
            Engine.RunStarts();
            Engine.RunMessage("LateUpdate");
            Engine.RunCoroutines(true);
            Engine.FlushDestroyed(false);
            if (QuitRequested && !s_quitSent)
            {
                s_quitSent = true;
                Engine.SendToAll("OnApplicationQuit");
            }
        }

        /// <summary>Destroys every object and asset and sets time and state back to the start.</summary>
        public static void Reset()
        {
            Engine.DestroyAll();
            Resources.Clear();
            AsyncOperation.Clear();
            SceneManagement.SceneManager.Clear();
            Time.Clear();
            QuitRequested = s_quitSent = false;
        }
    }
}
