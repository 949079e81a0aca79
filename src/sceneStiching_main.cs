/*
 * Sets a 1.5 aspect, resets GameManager's dotsCount to zero and shows a top-centre banner; play()
 * loads LoadingScene with SceneNumber 12.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class sceneStiching_main : MonoBehaviour 
{

	void Start ()
	{
		Camera.main.aspect = 1.5f;

		GameManager.Instance.dotsCount = 0;
		DorbeVan.ShowAddBanner (DorbeVan.TeldetixAdPostion.TopCenter);
	}
		

	void Update ()
	{

	}

	public void play()
	{
		GameObject.Find ("click").GetComponent<AudioSource> ().Play ();
		LoadingScene.SceneNumber = 12;
		SceneManager.LoadScene ("LoadingScene");
	}

}
