// Stand-in for UnityEngine.SceneManagement: a load takes effect at the end of the current frame
// (see Host).
namespace UnityEngine.SceneManagement
{
	public enum LoadSceneMode
	{
		Single
	}

	public static class SceneManager
	{
		public static void LoadScene(string sceneName) { Host.LoadScene(sceneName); }
		public static void LoadScene(string sceneName, LoadSceneMode mode) { Host.LoadScene(sceneName); }
		public static void LoadScene(int sceneBuildIndex) { Host.LoadScene(sceneBuildIndex); }
	}
}
