/*
 * Drives a four-step tool sequence on cloth (shower, iron, chowk, then scissor) and finally slides
 * in the next button. Each step is a coroutine that scales its tool back to 1, disables that
 * tool's tk2dButton, and plays effects and sounds for a fixed time before hiding a sprite or
 * moving pieces. The first three steps end by sliding in the next tool, pulsing its scale and
 * enabling its tk2dButton, so the steps can only be reached in that order. Most objects are looked
 * up with GameObject.Find every time, so active objects with these exact names must exist; play
 * moves on to scene 8.
 */
using UnityEngine;
using System.Collections;

public class Scene3Cutting : MonoBehaviour
{
    /// <summary>
    /// scissor and scissor1 blink in opposite phase during the cut; afterwards scissor is left
    /// inactive and scissor1 active.
    /// </summary>
    public GameObject scissor;
    public GameObject scissor1;  
    void Start()
    {
        Camera.main.aspect = 1.5f;
        GameManager.Instance.ctr = 0;
        // Pulses shower1 toward scale 1.1 and back endlessly, marking it as the first tool to tap.
        iTween.ScaleTo(GameObject.Find("shower1"), iTween.Hash("x", 1.1, "y", 1.1, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
    }

    IEnumerator onshower()
    {
        GameObject.Find("click").GetComponent<AudioSource>().Play();
        iTween.ScaleTo(GameObject.Find("shower1"), iTween.Hash("x", 1, "y", 1, "time", 1f, "easetype", iTween.EaseType.linear));
        GameObject.Find("spi").GetComponent<ParticleSystem>().Stop();
        GameObject.Find("shower1").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
        GameObject.Find("shower1").GetComponent<Animator>().enabled = true;
        GameObject.Find("water").GetComponent<AudioSource>().Play();
        // The loop bound is inclusive, so 21 objects named water drop (0) through water drop (20)
        // must exist; their colliders stay on for the 8-second shower.
        for (int i = 0; i <= 20; i++)
        {
            GameObject.Find("water drop (" + i + ")").GetComponent<BoxCollider>().enabled = true;
        }
        // Water runs 8 s, then after a further 0.5 s the shower slides out to local x 6.24.
        yield return new WaitForSeconds(8f);
        GameObject.Find("Gud").GetComponent<ParticleSystem>().Stop();
        GameObject.Find("shower1").GetComponent<Animator>().enabled = false;
        GameObject.Find("water").GetComponent<AudioSource>().Stop();
        yield return new WaitForSeconds(.5f);
        iTween.MoveTo(GameObject.Find("shower1"), iTween.Hash("x", 6.24f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
        for (int i = 0; i <= 20; i++)
        {
            GameObject.Find("water drop (" + i + ")").GetComponent<BoxCollider>().enabled = false;
        }
        yield return new WaitForSeconds(.5f);
        GameObject.Find("spi").GetComponent<ParticleSystem>().Play();
        GameObject.Find("particles").GetComponent<AudioSource>().Play();
        // The iron slides in to local x 7.12, gets its tap button enabled, and starts pulsing like
        // the shower did.
        iTween.MoveTo(GameObject.Find("iron"), iTween.Hash("x", 7.12f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
        GameObject.Find("iron").GetComponent<tk2dButton>().enabled = true;
        iTween.ScaleTo(GameObject.Find("iron"), iTween.Hash("x", 1.1, "y", 1.1, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
    }

    IEnumerator oniron()
    {
        GameObject.Find("click").GetComponent<AudioSource>().Play();
        GameObject.Find("spi").GetComponent<ParticleSystem>().Stop();
        // Turns the same 21 water-drop colliders on again for the ironing step.
        for (int i = 0; i <= 20; i++)
        {
            GameObject.Find("water drop (" + i + ")").GetComponent<BoxCollider>().enabled = true;
        }
        iTween.ScaleTo(GameObject.Find("iron"), iTween.Hash("x", 1, "y", 1, "time", 1f, "easetype", iTween.EaseType.linear));
        GameObject.Find("iron").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("Smoke").GetComponent<ParticleSystem>().Play();
        GameObject.Find("iron").GetComponent<Animator>().enabled = true;
        GameObject.Find("steam").GetComponent<AudioSource>().Play();
        GameObject.Find("ironsound").GetComponent<AudioSource>().Play();
        // Ironing lasts 4 s; the wrinkles sprite is then hidden to show the result.
        yield return new WaitForSeconds(4f);
        GameObject.Find("wrinkles").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("iron").GetComponent<Animator>().enabled = false;
        GameObject.Find("steam").GetComponent<AudioSource>().Stop();
        GameObject.Find("ironsound").GetComponent<AudioSource>().Stop();
        GameObject.Find("Smoke").GetComponent<ParticleSystem>().Stop();
        iTween.MoveTo(GameObject.Find("iron"), iTween.Hash("x", 9.78f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
        GameObject.Find("spi").GetComponent<ParticleSystem>().Play();
        GameObject.Find("particles").GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(0.5f);
        // Half a second after the iron leaves, chowk slides in to local x -3.88.
        iTween.MoveTo(GameObject.Find("chowk"), iTween.Hash("x", -3.88f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
        GameObject.Find("chowk").GetComponent<tk2dButton>().enabled = true;
        iTween.ScaleTo(GameObject.Find("chowk"), iTween.Hash("x", 1.1, "y", 1.1, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
    }

    IEnumerator onchowk()
    {
        GameObject.Find("click").GetComponent<AudioSource>().Play();
        GameObject.Find("spi").GetComponent<ParticleSystem>().Stop();
        iTween.ScaleTo(GameObject.Find("chowk"), iTween.Hash("x", 1, "y", 1, "time", 1f, "easetype", iTween.EaseType.linear));
        GameObject.Find("Gud1").GetComponent<ParticleSystem>().Play();
        // Inclusive bound: 91 objects, dot (0) through dot (90), get their colliders enabled.
        for (int i = 0; i <= 90; i++)
        {
            GameObject.Find("dot (" + i + ")").GetComponent<BoxCollider>().enabled = true;
        }
        GameObject.Find("chowk").GetComponent<tk2dButton>().enabled = false;
        // The marking animation starts 0.5 s after the tap and runs 8.5 s before the cloth sprite
        // is hidden.
        yield return new WaitForSeconds(0.5f);
        GameObject.Find("chowk").GetComponent<Animator>().enabled = true;
        GameObject.Find("marking").GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(8.5f);
        GameObject.Find("cloth").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("chowk").GetComponent<Animator>().enabled = false;
        GameObject.Find("Gud1").GetComponent<ParticleSystem>().Stop();
        GameObject.Find("spi").GetComponent<ParticleSystem>().Play();
        GameObject.Find("particles").GetComponent<AudioSource>().Play();
        GameObject.Find("marking").GetComponent<AudioSource>().Stop();
        yield return new WaitForSeconds(0.5f);
        // chowk slides out to local x -5.7, and half a second later Scissor slides in to -4.05.
        iTween.MoveTo(GameObject.Find("chowk"), iTween.Hash("x", -5.7f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(0.5f);
        iTween.MoveTo(GameObject.Find("Scissor"), iTween.Hash("x", -4.05f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.ScaleTo(GameObject.Find("Scissor"), iTween.Hash("x", 1.1, "y", 1.1, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        GameObject.Find("Scissor").GetComponent<tk2dButton>().enabled = true;
    }

    IEnumerator onscissor()
    {
        GameObject.Find("spi").GetComponent<ParticleSystem>().Stop();
        GameObject.Find("click").GetComponent<AudioSource>().Play();
        // Both blink loops restart themselves until they are stopped by name below.
        StartCoroutine("scissorfun");
        StartCoroutine("scissorfun1");
        GameObject.Find("Scissor").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("Scissor").GetComponent<Animator>().enabled = true;
        GameObject.Find("cutting").GetComponent<AudioSource>().Play();
        GameObject.Find("scissorpart").GetComponent<ParticleSystem>().Play();
        iTween.ScaleTo(GameObject.Find("Scissor"), iTween.Hash("x", 1, "y", 1, "time", 1f, "easetype", iTween.EaseType.linear));
        // Four pieces leave 2 s apart in the order 1, 3, 4, 2; 1 and 3 go up to local y 3.87 and 4
        // and 2 down to -5.74, so the last move starts 8 s after the tap.
        yield return new WaitForSeconds(2f);
        iTween.MoveTo(GameObject.Find("1"), iTween.Hash("y", 3.87f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(2f);
        iTween.MoveTo(GameObject.Find("3"), iTween.Hash("y", 3.87f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(2f);
        iTween.MoveTo(GameObject.Find("4"), iTween.Hash("y", -5.74f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(2f);
        iTween.MoveTo(GameObject.Find("2"), iTween.Hash("y", -5.74f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
        GameObject.Find("spi").GetComponent<ParticleSystem>().Play();
        GameObject.Find("particles").GetComponent<AudioSource>().Play();
        // Cleanup follows the last piece at once: the scissor leaves and its animation, sound and
        // particles stop.
        iTween.MoveTo(GameObject.Find("Scissor"), iTween.Hash("x", -6.78f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
        GameObject.Find("Scissor").GetComponent<Animator>().enabled = false;
        GameObject.Find("cutting").GetComponent<AudioSource>().Stop();
        GameObject.Find("scissorpart").GetComponent<ParticleSystem>().Stop();
        // The blink loops are stopped first, so the scissor stays hidden and scissor1 stays shown.
        StopCoroutine("scissorfun");
        StopCoroutine("scissorfun1");
        scissor.SetActive(false);
        scissor1.SetActive(true);
        yield return new WaitForSeconds(1f);
        // One second after cleanup, next slides to local y 1.63.
        iTween.MoveTo(GameObject.Find("next"), iTween.Hash("y", 1.63f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
    }
    /// <summary>
    /// Each cycle lasts 0.4 s: scissor turns on after 0.2 s and off after another 0.2 s, and the
    /// restart uses the string form so StopCoroutine with the same name catches the newest copy.
    /// </summary>
    IEnumerator scissorfun()
    {
        yield return new WaitForSeconds(0.2f);
        scissor.SetActive(true);
        yield return new WaitForSeconds(0.2f);
        scissor.SetActive(false);
        StartCoroutine("scissorfun");
    }
    /// <summary>
    /// Mirrors scissorfun: scissor1 turns off when scissor turns on, so the two alternate.
    /// </summary>
    IEnumerator scissorfun1()
    {
        yield return new WaitForSeconds(0.2f);
        scissor1.SetActive(false);
        yield return new WaitForSeconds(0.2f);
        scissor1.SetActive(true);
        StartCoroutine("scissorfun1");
    }
    public void play()
    {
        GameObject.Find("click").GetComponent<AudioSource>().Play();
        // Scene number 8 is stored before the loading scene opens.
        LoadingScene.SceneNumber = 8;
        UnityEngine.SceneManagement.SceneManager.LoadScene("LoadingScene");
    }

    // Update is called once per frame
    void Update()
    {

    }
}
