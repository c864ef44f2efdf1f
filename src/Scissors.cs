/*
 * Drags the scissors across the artery joints in dragTo and plays a cut at each. Touching a joint
 * not yet cut records it, triggers the scissors' "cut" animation, stamps the time and sets
 * startAnim, which pauses further hits. Once TimeDif.totalMilis has moved on by 500 or more, the
 * matching line is shown, the sound plays and that joint's collider is switched off. The sixth cut
 * sets AppController.turnOn, types a new message, hides the heart and blinks the splash.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Scissors : MonoBehaviour {
 
    bool ItemIn;
	bool detected;
    Vector2 offset;

    public GameObject[] dragTo;
    public GameObject child;
    public GameObject[] lines;
    public GameObject heart;
    private long cur;
    public GameObject scissors;
    public GameObject splash;
    public GameObject d2;
    public Text t;
    bool collided;
    bool startAnim;
    string Message = "Drag the Scissors at the joint of arteries to cut them.";
    private List<int> list = new List<int>();
    /// <summary>
    /// Index of the joint being cut. It is set in the loop before startAnim is read, so the -2
    /// start value is never used as an index.
    /// </summary>
    private int m = -2;
    void Awake()
    {
    }
    void Start () {
        d2.SetActive(true);
        StartCoroutine(TypeText());
    }

    private void OnMouseDown()
    {
        Vector3 point = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        Debug.Log("Inside");
        if (!detected)
        {
            AppController.scissors = false;
            offset = new Vector2(transform.position.x - point.x, transform.position.y - point.y);
            detected = true;

        }
    }
    void OnMouseUp()
    {
        detected = false;
    }
    void Update()
    {
        Vector3 point = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        if (detected)
        {

            transform.position = new Vector3(point.x + offset.x, point.y + offset.y, transform.position.z);
            // startAnim in the condition keeps a second joint from starting while a cut is still
            // playing.
            for (int i = 0; i < dragTo.Length && !startAnim; i++)
            {
                if (child.GetComponent<Collider2D>().bounds.Intersects(dragTo[i].GetComponent<Collider2D>().bounds) && !list.Contains(i))
                {
                    list.Add(i);
                    scissors.GetComponent<Animator>().SetTrigger("cut");
                    cur = TimeDif.totalMilis(System.DateTime.Now);
                    startAnim = true;
                    m = i;
                    break;
                }

            }
        }
        // Outside the detected block, so a started cut still completes if the mouse is released
        // during the wait.
        if (startAnim && TimeDif.totalMilis(System.DateTime.Now) - cur >= 500)
        {
            lines[m].SetActive(true);
            gameObject.GetComponent<AudioSource>().Play();
            startAnim = false;
            dragTo[m].GetComponent<Collider2D>().enabled = false;
            // list grows by one per cut, so this holds once the sixth cut has completed.
            if (list.Count == 6)
            {
                t.text = string.Empty;
                d2.SetActive(true);
                AppController.turnOn = true;
                Message = "Turn on the machine while we wait for new heart.";
                StartCoroutine(TypeText());
                heart.SetActive(false);
                splash.SetActive(true);
                splash.GetComponent<Animator>().SetTrigger("blink");


            }

        }
       
        
    }
    IEnumerator TypeText()
    {
        t.text = string.Empty;
        while (AppController.typing == true)
        {
            yield return new WaitForSeconds(0.2f);
        }
        AppController.typing = true;
        t.text = string.Empty;
        foreach (char letter in Message.ToCharArray())
        {
            t.text += letter;
            yield return 0;
            yield return new WaitForSeconds(0.1f);
        }
        AppController.typing = false;
        // The text is left showing here; only d2 is hidden, 0.5 s after typing ends.
        yield return new WaitForSeconds(0.5f);
        d2.SetActive(false);


    }
}
