/*
 * Offers three dress choices: each button stores 0, 1 or 2 in GameManager.Instance.dressCount,
 * which Scene6 reads for its colors and sprite, then opens the loading scene with scene number 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class Scene9 : MonoBehaviour
{
    public Button btn1, btn2, btn3;
	// Use this for initialization
	void Start()
	{
        Camera.main.aspect = 1.5f;
	}
	// Update is called once per frame
	void Update()
	{

	}
    public void btn1F()
    {
        GameManager.Instance.dressCount = 0;
        GameObject.Find("click4").GetComponent<AudioSource>().Play();
        LoadingScene.SceneNumber = 1;
        UnityEngine.SceneManagement.SceneManager.LoadScene("LoadingScene");
    }
    public void btn2F()
    {
        GameObject.Find("click4").GetComponent<AudioSource>().Play();
        LoadingScene.SceneNumber = 1;
        UnityEngine.SceneManagement.SceneManager.LoadScene("LoadingScene");
        // Setting dressCount after LoadScene still takes effect, since the scene switch happens
        // only after this frame ends.
        GameManager.Instance.dressCount = 1;
    }

    public void btn3F()
    {
        GameManager.Instance.dressCount = 2;
        GameObject.Find("click4").GetComponent<AudioSource>().Play();
        LoadingScene.SceneNumber = 1;
        UnityEngine.SceneManagement.SceneManager.LoadScene("LoadingScene");
    }
    public void play()
    {  

    }
}
