// Stand-in for Unity's Application: scene loads by name (done by World on the next frame), Quit, frame rate and language settings.
using System.IO;

namespace UnityEngine
{
    public static class Application
    {
        static string m_LoadedLevelName = "";

        public static bool isPlaying { get { return true; } }

        public static int targetFrameRate { get; set; }

        public static SystemLanguage systemLanguage { get { return SystemLanguage.Chinese; } }

        public static string loadedLevelName
        {
            get { return m_LoadedLevelName; }
            internal set { m_LoadedLevelName = value ?? ""; }
        }

        // The scene is built at the start of the next frame.
        public static void LoadLevel(string name)
        {
            if (CheckLevel(name))
                World.RequestScene(name, null);
        }

        public static AsyncOperation LoadLevelAsync(string levelName)
        {
            if (!CheckLevel(levelName))
                return null;
            AsyncOperation operation = new AsyncOperation();
            World.RequestScene(levelName, operation);
            return operation;
        }

        static bool CheckLevel(string name)
        {
            if (name != null && File.Exists(World.ScenePath(name)))
                return true;
            Debug.LogError("Level '" + name + "' couldn't be loaded because it is not among the scenes (Scenes/" + name + ".json).");
            return false;
        }

        public static void Quit()
        {
            World.QuitRequested = true;
        }
    }
}
