using UnityEngine;

/// <summary>
/// Clicking closes the clamps; about 5 s later the scene changes to stitching.
/// </summary>
public class HandleClose : MonoBehaviour {
    public GameObject Clamps;
    public GameObject stitch;
    public GameObject bg;
    public GameObject newHeart;
    public GameObject nerves;
    public GameObject ribs;
    public GameObject needle;
    public GameObject justNeedle;
    int pr;
    bool check;
    // Use this for initialization
    void Start () {
		
	}

    private void OnMouseDown()
    {
        // Uses the clock second (0 to 59), not elapsed time.
        pr = System.DateTime.Now.Second;
        check = true;
        Clamps.GetComponent<Animator>().SetTrigger("close");

    }

    private void OnMouseUp()
    {

    }
    // Update is called once per frame
    void Update () {
        int cr = System.DateTime.Now.Second;
        // The clock second wraps from 59 to 0, so the difference is taken modulo 60.
        if ((cr - pr + 60) % 60 >= 5 && check == true)
        {
            stitch.SetActive(true);
            needle.SetActive(true);
            bg.SetActive(false);
            newHeart.SetActive(false);
            Clamps.SetActive(false);
            nerves.SetActive(false);
            ribs.SetActive(false);
            justNeedle.SetActive(true);
            check = false;
        }
    }
}
