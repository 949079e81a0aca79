/*
 * Runs an order screen: a random character walks in, then random cap, shirt, pocket and collar
 * entries and pent1 are shown, tinted, and copied onto holder objects that btnF carries into the
 * next scene. Control passes by name-based callbacks: Start's iTween move calls func1 on arrival,
 * func1 invokes ShowingDemand half a second later, and that invokes loadedSprite one second after.
 * The index fields set in func1 are the state the later steps read, so these calls must run in
 * that order.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Scene1_main : MonoBehaviour
{
    /// <summary>
    /// Each index field picks one entry per array, and only that entry is enabled and tinted; each
    /// array must be longer than the highest index func1 can draw.
    /// </summary>
    public GameObject[] caps, chars, capStickers, shirts, pockets, collars, pents;
    /// <summary>
    /// Palettes indexed by the color-number fields, which func1 draws from 0 to 8, so each palette
    /// read here needs at least nine entries.
    /// </summary>
    public Color32[] capsColor, ShirtColor, pentColor, CapsBadgeColor, pocketsColor;
    public GameObject[] temorary;
    public int pentColorNum, capColorNum, shirtColorNum, pocketColorNum, collarColorNum;
    public int capNum, shirtNum, capBadgeNum, pocketsNum, CollarsNum, charNum;
    public UnityEngine.UI.Button btn1;
  
    void Start()
    {
        // Fixes a 3:2 view ratio whatever the screen shape, as the other scenes in this program
        // do.
        Camera.main.aspect = 1.5f;
        // Integer Random.Range excludes its upper bound, so charNum is 0 to 3 and chars needs at
        // least four entries.
        charNum = Random.Range(0, 4);
        // iTween finds the OnComplete method by name on OnCompleteTarget, so renaming func1 breaks
        // the chain that leads to ShowingDemand.
        iTween.MoveTo(chars[charNum], iTween.Hash("x", -3.46f, "easetype", iTween.EaseType.linear, "speed", 1f, "OnComplete", "func1", "OnCompleteTarget", gameObject));
    }
    void Update()
    {

    }
    public void func1()
    {
        // Stops the character's animation once the walk-in has ended.
        chars[charNum].GetComponent<Animator>().enabled = false;
        GameObject.Find("grid").GetComponent<SpriteRenderer>().enabled = true;
        // Upper bounds are exclusive: Range(0, 4) yields 0 to 3, Range(0, 5) yields 0 to 4, and
        // Range(0, 9) yields 0 to 8.
        capNum = Random.Range(0, 4);
        shirtNum = Random.Range(0, 1);
        capBadgeNum = Random.Range(0, 4);
        pocketsNum = Random.Range(0, 5);
        CollarsNum = Random.Range(0, 4);
        capColorNum = Random.Range(0, 9);
        shirtColorNum = Random.Range(0, 9);
        pocketColorNum = Random.Range(0, 9);
        collarColorNum = Random.Range(0, 9);
        pentColorNum = Random.Range(0, 9);
        // Invoke also calls by name, so ShowingDemand must stay public-facing under that exact
        // name.
        Invoke("ShowingDemand",.5f);
    }

    public void ShowingDemand()
    {
        GameObject.Find("particles5").GetComponent<AudioSource>().Play();
        GameObject.Find("Gud1").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Gud2").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Gud3").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Gud4").GetComponent<ParticleSystem>().Play();
        GameObject.Find("back-collar").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("grid").GetComponent<SpriteRenderer>().enabled = true;
        // Only the picked entries are enabled; the other entries keep whatever visibility the
        // scene gave them.
        caps[capNum].GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("capLoad").GetComponent<SpriteRenderer>().sprite = caps[capNum].GetComponent<SpriteRenderer>().sprite;
        pockets[pocketsNum].GetComponent<SpriteRenderer>().enabled = true;
        collars[CollarsNum].GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("pent1").GetComponent<SpriteRenderer>().enabled = true;
        shirts[shirtNum].GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("pent1").GetComponent<SpriteRenderer>().color = pentColor[pentColorNum];
        shirts[shirtNum].GetComponent<SpriteRenderer>().color = ShirtColor[shirtColorNum];
        caps[capNum].GetComponent<SpriteRenderer>().color = capsColor[capColorNum];
        pockets[pocketsNum].GetComponent<SpriteRenderer>().color = pocketsColor[pocketColorNum];
        // The collar takes its own index into the shirt palette.
        collars[CollarsNum].GetComponent<SpriteRenderer>().color = ShirtColor[collarColorNum];
        // loadedSprite runs one second later and copies the colors set just above, so they must be
        // assigned first.
        Invoke("loadedSprite", 1f);
    }
    public void loadedSprite()
    {
        // Bounces next2 down to y -2.2 over one second.
        iTween.MoveTo(GameObject.Find("next2"), iTween.Hash("y", -2.2f, "easetype", iTween.EaseType.easeOutBounce, "time", 1f));
        // Each holder copies both sprite and tint from its shown part, so the holders keep the
        // chosen look after the part arrays are gone.
        GameObject.Find("capLoad").GetComponent<SpriteRenderer>().sprite = caps[capNum].GetComponent<SpriteRenderer>().sprite;
        GameObject.Find("capLoad").GetComponent<SpriteRenderer>().color = caps[capNum].GetComponent<SpriteRenderer>().color;
        GameObject.Find("pentLoad").GetComponent<SpriteRenderer>().sprite = GameObject.Find("pent1").GetComponent<SpriteRenderer>().sprite;
        GameObject.Find("pentLoad").GetComponent<SpriteRenderer>().color = GameObject.Find("pent1").GetComponent<SpriteRenderer>().color;
        GameObject.Find("shirtLoad").GetComponent<SpriteRenderer>().sprite = shirts[shirtNum].GetComponent<SpriteRenderer>().sprite;
        GameObject.Find("shirtLoad").GetComponent<SpriteRenderer>().color = shirts[shirtNum].GetComponent<SpriteRenderer>().color;
        GameObject.Find("collarLoad").GetComponent<SpriteRenderer>().sprite = collars[CollarsNum].GetComponent<SpriteRenderer>().sprite;
        GameObject.Find("collarLoad").GetComponent<SpriteRenderer>().color = collars[CollarsNum].GetComponent<SpriteRenderer>().color;
        GameObject.Find("pocketLoad").GetComponent<SpriteRenderer>().sprite = pockets[pocketsNum].GetComponent<SpriteRenderer>().sprite;
        GameObject.Find("pocketLoad").GetComponent<SpriteRenderer>().color = pockets[pocketsNum].GetComponent<SpriteRenderer>().color;
        
    }
    public void btnF()
    {
        // DontDestroyOnLoad only keeps root objects, so the holders and grid2 must sit at the
        // scene root to survive the switch.
        DontDestroyOnLoad(GameObject.Find("capLoad"));
        DontDestroyOnLoad(GameObject.Find("shirtLoad"));
        DontDestroyOnLoad(GameObject.Find("collarLoad"));
        DontDestroyOnLoad(GameObject.Find("pocketLoad"));
        DontDestroyOnLoad(GameObject.Find("pentLoad"));
        DontDestroyOnLoad(GameObject.Find("grid2"));
        LoadingScene.SceneNumber = 2;
        // A single-mode LoadScene replaces the scene only after this frame, so the Gud lookup
        // below still finds it in the current scene.
        SceneManager.LoadScene("LoadingScene");
        GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
    } 
}
