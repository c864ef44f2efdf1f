/*
 * Fades obj in while liquidspread stays in this trigger and AppController.sterilNow is set. Each
 * OnTriggerStay2D call adds 0.01 to the alpha s, as long as s stays below 1.2. Once s reaches 1,
 * Update clears sterilNow, shows cut and hides activate.
 */
using UnityEngine;
using UnityEngine.UI;

public class Steril : MonoBehaviour
{
    SpriteRenderer rend;
    public GameObject obj;
    public GameObject cut;
    public GameObject activate;
    public Text t;
    float s;

    void Start()
    {
        rend = obj.GetComponent<SpriteRenderer>();
    }

    // Update is called once per frame
    void Update()
    {
        rend.color = new Color(rend.color.r, rend.color.g, rend.color.b, s);
        if (s >= 1f)
        {
			AppController.sterilNow = false;
			cut.SetActive (true);
			activate.SetActive (false);
        }
    }

    void OnTriggerStay2D(Collider2D col)
    {
		if (col.gameObject.name == "liquidspread" && AppController.sterilNow && s + 0.01f < 1.2)
        {
            s += 0.01f;
        }
    }

}
