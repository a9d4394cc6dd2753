// Stand-in for GCloudVoice: hands out the one voice engine.
namespace gcloud_voice
{
    public static partial class GCloudVoice
    {
        private static GCloudVoiceEngine engine;

        public static IGCloudVoice GetEngine()
        {
            if (engine == null)
            {
                engine = new GCloudVoiceEngine();
            }
            return engine;
        }
    }
}
