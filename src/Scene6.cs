/*
 * Runs a hold-to-fill knitting step: while the object named button is held, a shared flag lets
 * Update grow the Image1 fill, and releasing it pauses the fill and the knitting motion. Start
 * tints the thread textures and picks the Image1 sprite from GameManager.Instance.dressCount. When
 * the fill reaches 1, AnimNitting is sent back down and functionComplete ends the step and reveals
 * next; play then opens scene 7 through the loading scene. The mouse handlers act only when this
 * component's own object is named button.
 */
using UnityEngine;

public class Scene6 : MonoBehaviour
{
    /// <summary>
    /// Indexed by dressCount, so it needs an entry for every value that can be stored there.
    /// </summary>
    public Color[] threadColors;
    public GameObject[] coloredTextures;
    public Sprite[] dresses;

    void Awake ()
    {
    }

    // Use this for initialization
    void Start ()
    {
        DorbeVan.HideAddBanner();
        Camera.main.aspect = 1.5f;
        // Both moves loop endlessly, each restarting from its start position every second.
        iTween.MoveTo(GameObject.Find("Hit2"), iTween.Hash("x", -2f, "easetype", iTween.EaseType.linear,  "islocal", true,  "time", 1f, "looptype", iTween.LoopType.loop));
        iTween.MoveTo(GameObject.Find("Hit1"), iTween.Hash("x",10f, "easetype", iTween.EaseType.linear, "islocal", true, "time", 1f, "looptype", iTween.LoopType.loop));
        for (int i = 0; i < coloredTextures.Length; i++)
        {
            coloredTextures[i].GetComponent<SpriteRenderer>().color = threadColors[GameManager.Instance.dressCount];
        }

        // dressCount 0, 1 and 2 pick dresses[0] to dresses[2]; any other value leaves Image1
        // unchanged, though threadColors above is still indexed with it.
        if(GameManager.Instance.dressCount==0)
            GameObject.Find("Image1").GetComponent<UnityEngine.UI.Image>().overrideSprite = dresses[0];
        else if (GameManager.Instance.dressCount == 1)
            GameObject.Find("Image1").GetComponent<UnityEngine.UI.Image>().overrideSprite = dresses[1];
        else if (GameManager.Instance.dressCount == 2)
            GameObject.Find("Image1").GetComponent<UnityEngine.UI.Image>().overrideSprite = dresses[2];
    }

    /// <summary>
    /// OnMouseDown needs a collider on this object, and the name check keeps other objects carrying
    /// this component from starting the fill.
    /// </summary>
    void OnMouseDown()
    {
        if (transform.name == "button")
        {
            GameObject.Find("Gud1").GetComponent<ParticleSystem>().Play();
            GameObject.Find("Gud2").GetComponent<ParticleSystem>().Play();
            GetComponent<Animator>().enabled = false;
            GameObject.Find("water dip (1)").GetComponent<AudioSource>().Play();
            GameObject.Find("hands").GetComponent<Animator>().enabled = true;
            // Resume lets a paused move continue; a new MoveTo then heads for local y 3.5 at speed
            // 0.35 and calls f1 on arrival.
            iTween.Resume(GameObject.Find("AnimNitting"));
            iTween.MoveTo(GameObject.Find("AnimNitting"), iTween.Hash("y", 3.5f, "easetype", iTween.EaseType.linear, "islocal", true, "speed", 0.35f, "OnComplete", "f1", "OnCompleteTarget", gameObject));
            // The flag is shared through GameManager and gates the fill in Update.
            GameManager.Instance.dressFilling = true;
        }
    }
    void OnMouseUp()
    {
        if(transform.name == "button")
        {
            GameObject.Find("water dip (1)").GetComponent<AudioSource>().Stop();
            GameObject.Find("Gud1").GetComponent<ParticleSystem>().Stop();
            GameObject.Find("Gud2").GetComponent<ParticleSystem>().Stop();
            GetComponent<Animator>().enabled = true;
            GameObject.Find("hands").GetComponent<Animator>().enabled = false;
            GameManager.Instance.dressFilling = false;
            // Pausing rather than stopping keeps AnimNitting's position, so the next press
            // continues from there.
            iTween.Pause(GameObject.Find("AnimNitting"));
        }
    }

    public void f1()
    {
        // Hides the button if AnimNitting reaches y 3.5 before the fill completes.
        GameObject.Find("button").SetActive(false);
    }

    public void play()
    {
        GameObject.Find("click").GetComponent<AudioSource>().Play();
        // Scene number 7 is stored before the loading scene opens.
        LoadingScene.SceneNumber = 7;
        UnityEngine.SceneManagement.SceneManager.LoadScene("LoadingScene");
    }

    // Update is called once per frame
    void Update()
    {
        if (GameManager.Instance.dressFilling == true)
        {
            if (GameObject.Find("Image1").GetComponent<UnityEngine.UI.Image>().fillAmount < 1)
            {
                // Adds 0.001 per frame while held, so filling from empty takes 1000 held frames,
                // about 16.7 s at 60 frames per second; the speed follows the frame rate.
                GameObject.Find("Image1").GetComponent<UnityEngine.UI.Image>().fillAmount = GameObject.Find("Image1").GetComponent<UnityEngine.UI.Image>().fillAmount + 0.001f;
                if (GameObject.Find("Image1").GetComponent<UnityEngine.UI.Image>().fillAmount >= 1)
                {
                    // Clearing the flag first makes this branch run only once, so the return move
                    // starts a single time.
                    GameManager.Instance.dressFilling = false;
                    // At speed 100 the return to local y -1.08 is near instant, and
                    // functionComplete runs when it ends.
                    iTween.MoveTo(GameObject.Find("AnimNitting"), iTween.Hash("y", -1.08f, "easetype", iTween.EaseType.linear, "islocal", true, "speed", 100f, "OnComplete", "functionComplete", "OnCompleteTarget", gameObject));
                }
            }
        }
    }
    public void functionComplete()
    {
        iTween.MoveTo(GameObject.Find("next"), iTween.Hash("y", -1f, "easetype", iTween.EaseType.easeInOutBounce, "islocal", true, "time", 1f));
        // Removing the button ends all further press handling.
        Destroy(GameObject.Find("button")); 
        GameObject.Find("particle").GetComponent<AudioSource>().Play();
        GameObject.Find("a").GetComponent<AudioSource>().Play();
        GameObject.Find("s1").GetComponent<ParticleSystem>().Play();
        GameObject.Find("hands").GetComponent<Animator>().enabled = false;
        GameObject.Find("water dip (1)").GetComponent<AudioSource>().Stop();
    }
}
