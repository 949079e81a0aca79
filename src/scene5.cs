/*
 * Starts the hand1, hand2 and hand3 objects in repeating one second moves to local position (3.04,
 * 2.61). btnPlayF sets scene number 6 and opens the loading scene while playing a sparkle and a
 * click.
 */
using UnityEngine;

using UnityEngine.SceneManagement; 
using UnityEngine.UI;

public class scene5 : MonoBehaviour {
	public scene5()
	{
	}

	private void Start()
	{
		Camera.main.aspect = 1.5f;
		// LoopType.loop jumps back to the start after each pass and replays it, rather than
		// reversing.
		iTween.MoveTo(GameObject.Find("hand1"), iTween.Hash(new object[]
		{
			"x",
			3.04f,
			"y",
			2.61f,
			"easetype",
			iTween.EaseType.linear,
			"looptype",
			iTween.LoopType.loop,
			"islocal",
			true,
			"time",
			1f
		}));
		iTween.MoveTo(GameObject.Find("hand2"), iTween.Hash(new object[]
		{
			"x",
			3.04f,
			"y",
			2.61f,
			"easetype",
			iTween.EaseType.linear,
			"looptype",
			iTween.LoopType.loop,
			"islocal",
			true,
			"time",
			1f
		}));
		iTween.MoveTo(GameObject.Find("hand3"), iTween.Hash(new object[]
		{
			"x",
			3.04f,
			"y",
			2.61f,
			"easetype",
			iTween.EaseType.linear,
			"looptype",
			iTween.LoopType.loop,
			"islocal",
			true,
			"time",
			1f
		}));
	}

	public void btnPlayF()
	{
		// SceneNumber is static, so it keeps this value when LoadingScene loads.
		LoadingScene.SceneNumber = 6;
		SceneManager.LoadScene("LoadingScene", LoadSceneMode.Single);
		GameObject.Find("s1").GetComponent<ParticleSystem>().Play();
		GameObject.Find("click4").GetComponent<AudioSource>().Play();
	}

	private void Update()
	{
	}
}
