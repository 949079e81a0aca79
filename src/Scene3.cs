/*
 * Shows a screen whose close_eyes sprite blinks in a repeating two-second cycle after resetting
 * the shared woolCount to zero; btnPlayF opens the loading scene with scene number 4.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Scene3 : MonoBehaviour {

    public  GameObject close_eyes;

    // Use this for initialization
    void Start ()
    {
        Camera.main.aspect = 1.5f;
        GameManager.Instance.woolCount = 0;
        StartCoroutine(close_eyes_anim());
    }

    // Update is called once per frame
    void Update ()
    {
	
	}

    public void btnPlayF()
    {
        LoadingScene.SceneNumber = 4;
        SceneManager.LoadScene("LoadingScene");
        GameObject.Find("s1").GetComponent<ParticleSystem>().Play();
        GameObject.Find("click4").GetComponent<AudioSource>().Play();
    }
    /// <summary>
    /// The sprite stays shown 0.5 s and hidden 1.5 s, then a fresh copy of the coroutine starts, so
    /// blinking lasts as long as this object.
    /// </summary>
    IEnumerator close_eyes_anim()
    {
        yield return new WaitForSeconds(0.5f);
        close_eyes.GetComponent<SpriteRenderer>().enabled = false;
        yield return new WaitForSeconds(1.5f);
        close_eyes.gameObject.GetComponent<SpriteRenderer>().enabled = true;
        StartCoroutine(close_eyes_anim());
    }
}
