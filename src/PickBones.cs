/*
 * Drags a bone carrier back and forth between several dragTo bones and a tray slot. Each press
 * clears the hint and records the grab offset, until four drops are done. Touching a dragTo bone
 * not yet taken hides it, shows boneActivate, hides boneInTray and slides the tray in. Touching
 * boneInTray afterwards shows it again, slides the tray out and counts one drop. The fourth drop
 * sets AppController.letmove and dragDown, copies remaning into TOTAL_TIME, deactivates this
 * object and loads scene 7.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class PickBones : MonoBehaviour {
 
    bool ItemIn;
	bool detected;
    Vector2 offset;
    bool collided;
    /// <summary>
    /// Alternates the two steps. When false, the carrier is empty and may pick up a bone. When
    /// true, it holds a bone and may only drop it in the tray.
    /// </summary>
    bool setInTray;

    public GameObject[] dragTo;
    public GameObject child;
    public GameObject boneActivate;
    public GameObject boneInTray;
    public GameObject tray;
    public GameObject hand;
    public GameObject d2;
    public GameObject bonePick;
    public GameObject boneTray;
    public Text t;
    private Animator trayAnim;
    /// <summary>
    /// Indices of dragTo entries already picked, so each bone is taken at most once.
    /// </summary>
    private List<int> list = new List<int>();
    private int m;
    private bool stop;
    // Use this for initialization
    void Awake()
    {
       trayAnim = tray.GetComponent<Animator>();
    }
    void Start () {
		
	}

    private void OnMouseDown()
    {
        Vector3 point = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        Debug.Log("Inside");
        if (!detected && !stop)
        {
                AppController.nurseafterCutting = false;
                AssemblyCSharp.BackText.reset = true;
            Debug.Log("Inside");
            t.text = string.Empty;
            d2.SetActive(false);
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
            Debug.Log("Inside detected " + detected);
            transform.position = new Vector3(point.x + offset.x, point.y + offset.y, transform.position.z);
            // Once a bone is picked, setInTray in the loop condition and the break below end the
            // search at once.
            for (int i = 0; i < dragTo.Length && !setInTray; i++)
            {
                if (child.GetComponent<Collider2D>().bounds.Intersects(dragTo[i].GetComponent<Collider2D>().bounds) && !list.Contains(i))
                {
                    bonePick.GetComponent<AudioSource>().Play();
                    if (!list.Contains(i))
                    {
                        list.Add(i);
                    }
                    AppController.nurseafterCutting = false;
                    dragTo[i].SetActive(false);
                    boneActivate.SetActive(true);
                    boneInTray.SetActive(false);
                    trayAnim.SetTrigger("movein");
                    setInTray = true;
                    break;
                }

            }
            if (child.GetComponent<Collider2D>().bounds.Intersects(boneInTray.GetComponent<Collider2D>().bounds) && setInTray)
            {
                boneTray.GetComponent<AudioSource>().Play();
                trayAnim.SetTrigger("moveout");
                boneActivate.SetActive(false);
                boneInTray.SetActive(true);
                setInTray = false;
                m++;
                // m counts drops at the tray. With four pick-and-drop rounds it reaches 4 and the
                // stage ends.
                if (m == 4)
                {
                    AppController.letmove = true;
                    AppController.dragDown = true;
                    d2.SetActive(true);
                    stop = true;
                    gameObject.SetActive(false);
                    hand.SetActive(true);
                    AppController.TOTAL_TIME = AppController.remaning;
                    UnityEngine.SceneManagement.SceneManager.LoadScene(7);
                }

            }
        }
    }
    /// <summary>
    /// Waits while AppController.typing is set, then claims it. It shows d2, types message into t,
    /// releases the flag, and clears the text and hides d2 1.5 s later.
    /// </summary>
    IEnumerator TypeText(Text textComp, string message)
    {
        while (AppController.typing == true)
        {

            yield return new WaitForSeconds(0.2f);
        }
        AppController.typing = true;
        t.text = string.Empty; d2.SetActive(true);
        foreach (char letter in message.ToCharArray())
        {

            t.text += letter;
            yield return 0;
            yield return new WaitForSeconds(0.1f);
        }
        AppController.typing = false;
        yield return new WaitForSeconds(1.5f);
        t.text = string.Empty;
        d2.SetActive(false);



    }
}
