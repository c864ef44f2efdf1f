/*
 * Runs bone placement in reverse of picking: the carrier is loaded at the tray slot and emptied
 * onto one of the dragTo places. Start shows boneInTray and types the instruction. With the
 * carrier empty, touching boneInTray plays bonePick, slides the tray out and shows boneActivate.
 * Touching a free dragTo place afterwards plays boneTray, shows that place with its collider off
 * and marks the carrier empty. After four places, bonePaste and cream appear and this object is
 * deactivated.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ReplaceBones : MonoBehaviour {
 
    bool ItemIn;
	bool detected;
    Vector3 initialPosition;
    Vector2 offset;
    bool collided;

    public GameObject[] dragTo;
    public GameObject child;
    public GameObject boneActivate;
    public GameObject boneInTray;
    public GameObject tray;
    public GameObject bonePaste;
    public GameObject d2;
    public GameObject bonePick;
    public GameObject boneTray;
    /// <summary>
    /// Starts true, so the first overlap that counts is with the tray slot. False means the carrier
    /// holds a bone that may be placed.
    /// </summary>
    bool setInPlace = true;
    string Message = "Place the bones one by one.";
    public Text t;
    /// <summary>
    /// Indices of filled dragTo places. Its count of 4 ends the stage, and Contains stops a place
    /// from being filled twice.
    /// </summary>
    private List<int> list = new List<int>();
    bool stop;
    public GameObject cream;
    private int m; 
    bool typingHere;
    // Use this for initialization
    void Awake()
    {
        this.initialPosition = transform.position;
    }
    void Start ()
    {
        boneInTray.SetActive(true);
        d2.SetActive(true);
        t.text = string.Empty;
        StartCoroutine(TypeText());
    }

    private void OnMouseDown()
    {
        Vector3 point = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        Debug.Log("Inside");
        if (!detected && !stop)
        {

            Debug.Log("Inside");
            d2.SetActive(true);
            // Cleared on every new press, not only the first.
            AppController.replaceBones = false;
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
        m++;
        Vector3 point = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        if (detected)
        {

            Debug.Log("Inside detected " + detected);
            transform.position = new Vector3(point.x + offset.x, point.y + offset.y, transform.position.z);
            for (int i = 0; i < dragTo.Length && !setInPlace; i++)
            {
                if (child.GetComponent<Collider2D>().bounds.Intersects(dragTo[i].GetComponent<Collider2D>().bounds) && !list.Contains(i))
                {
                    boneTray.GetComponent<AudioSource>().Play();
                    list.Add(i);
                    // On the fourth placement this object is deactivated, so the typing coroutine
                    // it starts is stopped as well, and the shared typing flag is handed back if one
                    // of its coroutines holds it.
                    if (list.Count == 4)
                    {
                        gameObject.GetComponent<Collider2D>().enabled = false;
                        bonePaste.SetActive(true);
                        cream.SetActive(true);
                        d2.SetActive(true);
                        StartCoroutine(TypeText());
                        // Shown just above and hidden here in the same frame, so d2 ends hidden.
                        d2.SetActive(false);
                        if (typingHere)
                            AppController.typing = typingHere = false;
                        gameObject.SetActive(false);
                    }
                    dragTo[i].SetActive(true);

                    boneActivate.SetActive(false);
                    boneInTray.SetActive(true);
                   // The tray only slides back in while bones remain; on the fourth the object is
                   // being deactivated.
                   if (list.Count != 4)
                    {
                        tray.GetComponent<Animator>().SetTrigger("movein");
                    }


                    dragTo[i].GetComponent<Collider2D>().enabled = false;
                    setInPlace = true;
                    break;
                }

            }
            // Loading needs an empty carrier (setInPlace true) and leaves it holding a bone, ready
            // for the place loop.
            if (child.GetComponent<Collider2D>().bounds.Intersects(boneInTray.GetComponent<Collider2D>().bounds) && setInPlace)
            {
                bonePick.GetComponent<AudioSource>().Play();
                tray.GetComponent<Animator>().SetTrigger("moveout");
                boneActivate.SetActive(true);
                boneInTray.SetActive(false);
                setInPlace = false;
              

            }
        }}
    IEnumerator TypeText()
    {
        t.text = string.Empty;
        while (AppController.typing == true)
        {
            yield return new WaitForSeconds(0.2f);
        }
        // Set together with the shared flag, so this object can later tell whether it is the one
        // holding it.
        AppController.typing = typingHere = true;
        t.text = string.Empty; 
        foreach (char letter in Message.ToCharArray())
        {

            t.text += letter;
            yield return 0;
            yield return new WaitForSeconds(0.1f);
        }
       AppController.typing = typingHere = false;
    }
}
