/*
 * Runs a stitching step. Clicking the needle hides the sticker and the "tool-box" object, tilts it
 * to 45 degrees and lets it be dragged. Once the tip's collider meets the needle's, needleAtTip
 * replaces it. Then each overlap of the tip with childs[m-1] fires the "rotate" trigger, and 100
 * ms later the sound plays and stitches[m] replaces stitches[m-1]. After stitch 9, the countdown
 * freezes, and 1.5 seconds later scene 10 loads. All timing compares TimeDif.totalMilis readings
 * of DateTime.Now.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System;
using UnityEngine.SceneManagement;

public class Needle : MonoBehaviour
{   
    private bool ItemIn = false;
    private bool detected;
    private Vector2 offset;
    private bool collided = false;
    private bool prepared = false;

    public GameObject sticker,tip,needleAtTip,needle,cover;
    public GameObject needleAnim ;
    public Text t;
    public GameObject[] stitches;
    public GameObject[] childs;
    /// <summary>
    /// Number of the next stitch: childs[m-1] is its target and stitches[m] appears when it
    /// completes. It runs from 1 to 9, then is set to 0 when the step ends.
    /// </summary>
    int m = 1;  // points to make
    bool  stitched = false,ready = false;
    /// <summary>
    /// b[m] marks stitch m as done so it cannot trigger again.
    /// </summary>
    bool[] b = new bool[10];  // to know which stitches done;
    /// <summary>
    /// Milliseconds when the last stitch started or when the step finished.
    /// </summary>
    long cur;
    bool loadLevel = false;


    void Awake()
    {
        for(int i=0;i<b.Length;i++){
            b[i] = false;
        }
    }

	// Use this for initialization
	void Start ()
    {
		
	}

  
    void OnMouseDown()
    {
        Debug.Log("Inside");
        // ready makes this setup run only on the first click.
        if (!detected && !ready)
        {
            ready = true;
            sticker.SetActive(false);
            GameObject.Find("tool-box").SetActive(false);
            this.gameObject.transform.eulerAngles = new Vector3(this.gameObject.transform.eulerAngles.x, this.gameObject.transform.eulerAngles.y, 45);
            detected = true;
        }
}

   void OnMouseDrag()
    {
        
        Debug.Log("Detected: " + detected);
        Vector3 point = Camera.main.ScreenToWorldPoint(Input.mousePosition);
       
        if (detected)
        {
            // offset is never assigned here, so it stays zero and the needle centres on the
            // pointer, keeping its own z.
            transform.position = new Vector3(point.x + offset.x, point.y + offset.y, transform.position.z);

            Debug.Log("Needle Must Move");
        }


    }

    void OnMouseUp()
    {
       
    }

	// Update is called once per frame
	void Update ()
    {
        if (detected)
        {
            if (tip.GetComponent<Collider2D>().bounds.Intersects(needle.GetComponent<Collider2D>().bounds) && !prepared)
            {
               
                needleAtTip.SetActive(true);
                needle.SetActive(false);
                prepared = true;
            }

            
            if (prepared)
            {
                if (m <= 9 && m > 0)
                {
                    
                    if (tip.GetComponent<Collider2D>().bounds.Intersects(childs[m - 1].GetComponent<Collider2D>().bounds))
                    {
                        // stitched blocks new triggers until the 100 ms step below commits this
                        // stitch.
                        if (!b[m] && !stitched)
                        {
                            stitched = true;
                            needleAnim.GetComponent<Animator>().SetTrigger("rotate");
                            cur = TimeDif.totalMilis(DateTime.Now);
                        }

                    }

                }

                if (m > 9)
                {
                    AppController.TOTAL_TIME -= Time.timeSinceLevelLoad;
                    loadLevel = true;
                    cur = TimeDif.totalMilis(DateTime.Now);
                    // Setting m to 0 leaves the 1 to 9 range so no further stitch can fire;
                    // CalculateTime.end freezes the shown countdown.
                    m = 0;
                    stitched = false;
                    CalculateTime.end = true;
                }
                print("m is " + m);
            }

           
        }

       


        // Both times are in milliseconds.
        if (TimeDif.totalMilis(DateTime.Now) - cur >= 100)
        {
            
            // For example, a stitch started at time T commits on the first frame at or after T+100
            // ms; with m 3 it shows stitches[3], hides stitches[2] and moves m to 4.
            if (stitched)
            {
                this.gameObject.GetComponent<AudioSource>().Play();
                stitches[m].gameObject.SetActive(true);
                b[m] = true;
                stitches[m - 1].gameObject.SetActive(false);
                m++;
                stitched = false;
            }

        }






        // Waits 1500 ms after the last stitch, then flags the medal, carries the remaining time
        // into TOTAL_TIME and loads scene 10.
        if (loadLevel && (TimeDif.totalMilis(DateTime.Now) - cur >= 1500))
        {
                AppController.medalLoad = true;
                AppController.TOTAL_TIME = AppController.remaning;
                SceneManager.LoadScene(10);
        }


    }

    IEnumerator WaitAndLoad()
    {

       
        yield return new WaitForSeconds(0.8f);
    }

    IEnumerator WaitAndTrigger()
    {
        yield return new WaitForSeconds(0.7f);
       
    }


}
