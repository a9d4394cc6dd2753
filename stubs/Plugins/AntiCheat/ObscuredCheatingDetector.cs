// Stand-in for CodeStage AntiCheat: the detector the Obscured types report a mismatch to. It is not started here, so IsRunning stays false.
using UnityEngine;

namespace CodeStage.AntiCheat.Detectors
{
    public partial class ObscuredCheatingDetector
    {
        private static ObscuredCheatingDetector instance;

        public static ObscuredCheatingDetector Instance
        {
            get { return instance; }
        }

        public static bool IsRunning
        {
            get { return instance != null; }
        }

        public void OnCheatingDetected()
        {
            Debug.LogWarning("ObscuredCheatingDetector: an obscured value was changed from outside.");
        }
    }
}
