using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Sits in the scene "LoadingScene". Its callers put a build index in SceneNumber and load this
/// scene; when it starts it opens the scene of that index.
/// </summary>
public class LoadingScene : MonoBehaviour {
	public static int SceneNumber;

	void Start () {
		SceneManager.LoadScene (SceneNumber);
	}
}
