// Stand-in for UnityEngine.SceneManagement (Unity engine stand-in, see README.md). No scene is
// written, so a scene loads empty: at the next frame a Single load destroys every object not
// kept by DontDestroyOnLoad, as Unity's does; an Additive load adds nothing.
using System.Linq;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode
    {
        Single = 0,
        Additive = 1,
    }

    public static class SceneManager
    {
        public static void LoadScene(string sceneName, LoadSceneMode mode)
        {
            if (mode == LoadSceneMode.Single)
            {
                Host.Post(() => GameObject.all.Where(go => go.transform.parent == null && !go.dontDestroyOnLoad).ToList().ForEach(Object.DestroyImmediate));
            }
        }
    }
}
