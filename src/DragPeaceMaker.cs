/*
 * Types an instruction and lets the player drag the pacemaker until its collider overlaps dragTo.
 * TypeText waits for AppController.typing to be false, then claims it and notes the claim in
 * typingHere. It types Message letter by letter and releases both flags. On overlap the hint is
 * cleared and dragTo is shown. AppController.sec takes the current TimeDif.totalMilis value,
 * AppController.normal is set, and this object deactivates itself.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class DragPeaceMaker : MonoBehaviour {
    public GameObject dragTo;
    public GameObject Lightening;
    public GameObject scissors;
    bool ItemIn;
    bool detected;
    Vector3 initialPosition;
    Vector2 offset;
    bool collided;
    private int sec;
    string Message = "Drag the Pacemaker over heart.";
    public Text t;
    public GameObject d2;
    /// <summary>
    /// True only while this object's own TypeText holds AppController.typing. OnMouseDown uses it
    /// to release the shared flag only when this object set it.
    /// </summary>
    bool typingHere;
    // Use this for initialization
    void Awake()
    {
        this.initialPosition = transform.position;
    }
    void Start () {

        StartCoroutine(TypeText());
    }

    /// <summary>
    /// Starting the drag clears the chipDrag flag and stops and hides the hint, handing back the
    /// shared typing flag if the hint holds it.
    /// </summary>
    private void OnMouseDown()
    {
        Vector3 point = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        if (!detected)
        {
            AppController.chipDrag = false;
            StopAllCoroutines();
            if (typingHere)
                AppController.typing = typingHere = false;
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
            if (GetComponent<Collider2D>().bounds.Intersects(dragTo.GetComponent<Collider2D>().bounds))
            {
                                t.text = string.Empty;
                dragTo.SetActive(true);
                collided = true;
                // Stamped at the moment of placement for use by other code through
                // AppController.sec.
                AppController.sec = TimeDif.totalMilis(System.DateTime.Now);
                AppController.normal = true;
                // Reaching here needs detected, which only OnMouseDown sets after stopping this
                // object's coroutines, so no typing is left running when it deactivates.
                gameObject.SetActive(false);
                


            }
        }
    }
    IEnumerator TypeText()
    {
        t.text = string.Empty;
        while (AppController.typing == true)
        {
            // Polls every 0.3 s until no other hint is being typed.
            yield return new WaitForSeconds(0.3f);
        }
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
