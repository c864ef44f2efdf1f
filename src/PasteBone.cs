/*
 * Each instance watches one bone slot and counts it as pasted when its collider overlaps
 * pasteChild's. Start shows d2 and the highlighter and picks the bone's final scale by side b. An
 * overlap is counted only if the slot is not yet done, no paste is in progress and fewer than 8
 * are pasted. It then bumps the shared counters, triggers the paste animation and sets check. The
 * check block restores pasteDrag, applies the scale, releases AppController.pasting, and on the
 * eighth bone loads scene 9.
 */
using UnityEngine;
using UnityEngine.UI;

public class PasteBone : MonoBehaviour {
    private TimeDif tdif = new TimeDif();
    private TimeDif tdif1 = new TimeDif();
    public int i ;
    private int x = 1;
    public bool b;
    public GameObject pasteChild;
    public GameObject bonePaste;
    public GameObject bone;
    public GameObject cream;
    private string anim = string.Empty;
    private bool boneCut;
    public GameObject tong1;
    public GameObject tong;
    public GameObject d2;
    public GameObject paste;
    private bool check;
    private bool loadLevel;
    Vector3 v;
    public Text t;
    public GameObject higlighter;
    // Use this for initialization
    void Start()
    {
        d2.SetActive(true);
        higlighter.SetActive(true);
        if (b==true)
        {
            // For example, i = 3 with b true gives "b3right".
            anim = "b" + i + "right";
            v = new Vector3(1, bone.transform.localScale.y, 0);

        } else
        {
            anim = "b" + i + "left";
            // The left side uses 1.02 instead of 1 for x. Both keep the current y and set z to 0.
            v = new Vector3(1.02f, bone.transform.localScale.y, 0);

        }
    }

    // Update is called once per frame
    void Update()
    {
        // Only the instance with i = 1 on the b side consumes AppController.setTongfalse, clearing
        // it and destroying tong.
        if (AppController.setTongfalse == true && (i == 1) && b==true)
        {
            AppController.setTongfalse = false;
            Destroy(tong);
        }
        // boneCut makes each slot count once. The pastedBones < 8 test stops every instance from
        // counting after the eighth.
        if (GetComponent<Collider2D>().bounds.Intersects(pasteChild.GetComponent<Collider2D>().bounds) && !boneCut && !AppController.pasting && AppController.pastedBones<8)
        {
            AppController.pasteTrack = AppController.pasteTrack + 1;
            AppController.pasteDrag = false;
            AppController.pasteBones = false;
            AppController.pastedBones = AppController.pastedBones + 1;
            AssemblyCSharp.BackText.reset = true;
            d2.SetActive(false);
            boneCut = true;
            paste.GetComponent<Animator>().SetTrigger("yep");
            tdif.cur = System.DateTime.Now;
            check = true;
            AppController.pasting = true;
            higlighter.SetActive(false);



        }
        if (loadLevel == true && tdif1.Difference(System.DateTime.Now) > 1500)
        {
            AppController.TOTAL_TIME -= Time.timeSinceLevelLoad;

        }
        if (check)
        {

            AppController.pasteDrag = true;
            if (b == true )
            {
                AppController.pasteTrack = 2;
            }
            // After eight counted slots the level ends, with TOTAL_TIME reset from
            // AppController.remaning before the scene load.
            if (AppController.pastedBones == 8)
            {
                
                AppController.TOTAL_TIME = AppController.remaning;
                UnityEngine.SceneManagement.SceneManager.LoadScene(9);
                tdif1.cur = System.DateTime.Now;
            }
            check = false;

            bone.transform.localScale = v;


            AppController.pasting = false;
        }

    }
}
