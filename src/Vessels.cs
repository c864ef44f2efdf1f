/*
 * Each instance is one vessel end to drag onto its matching dragTo. While dragging, overlap of
 * child with dragTo plays parent's sound and resets the back text. It then shows artery, disables
 * both colliders, enables col if set, deactivates this object and adds one to
 * AppController.arteryCount. Released without a match, the vessel snaps back to its position from
 * Awake. When arteryCount reaches 6, an active instance shows d2 and chip, sets chipDrag and
 * resets the count.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Vessels : MonoBehaviour {
    public static bool typed = false;
    public GameObject child;
    public GameObject dragTo;
    public GameObject col;
    public GameObject artery;
    public GameObject parent;
    bool ItemIn;
	bool detected;
    Vector3 initialPosition;
    Vector2 offset;
    bool collided;
    bool placed;
    public GameObject chip;
    string Message = "Drag the Pacemaker over heart.";
    public Text textComp;
    public GameObject d2;
    // Use this for initialization
    void Awake()
    {
        // Saved before any drag so that a failed drop returns here.
        this.initialPosition = transform.position;
    }
    void Start ()
    {
		
	}

    private void OnMouseDown()
    {
        Vector3 point = Camera.main.ScreenToWorldPoint(Input.mousePosition);

        // placed blocks any new grab once this vessel has been attached.
        if (!placed && !detected)
        {
            d2.SetActive(false);
            Debug.Log("Inside");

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
            if (dragTo.gameObject != null)
            {
                if (child.GetComponent<Collider2D>().bounds.Intersects(dragTo.GetComponent<Collider2D>().bounds))
                {
                    placed = true;
                    parent.GetComponent<AudioSource>().Play();
                    AssemblyCSharp.BackText.reset = true;
                    textComp.text = string.Empty;
                    artery.SetActive(true);
                    gameObject.SetActive(false);
                    gameObject.GetComponent<Collider2D>().enabled = false;
                    dragTo.GetComponent<Collider2D>().enabled = false;
                    collided = true;
                    // col is optional; its collider is enabled only when one is assigned.
                    if (col)
                    {
                        col.GetComponent<Collider2D>().enabled = true;

                    }
                    AppController.arteryCount += 1;

                }

            }
        }
        else
        {
            // collided stays false until a match, so every frame without a drag puts the vessel
            // back at initialPosition.
            if (!collided)
            {
                detected = false;
                Debug.Log("Detected " + detected);
                
                transform.position = initialPosition;
                
            }

        }

        // Resetting the count to 0 lets this block run once per six attachments, even though every
        // active vessel checks it each frame.
        if (AppController.arteryCount == 6)
        {
            d2.SetActive(true);
            chip.SetActive(true);
            AppController.chipDrag = true;
            AppController.arteryCount = 0;

        }
    }
    /// <summary>
    /// Waits while the shared typing flag is set, then claims it, types Message into textComp
    /// letter by letter and releases it.
    /// </summary>
    IEnumerator TypeText()
    {
        textComp.text = string.Empty;
        while (AppController.typing == true)
        {
            yield return new WaitForSeconds(0.2f);
        }
        AppController.typing = true;
        textComp.text = string.Empty;
        foreach (char letter in Message.ToCharArray())
        {
            textComp.text += letter;
            yield return 0;
            yield return new WaitForSeconds(0.1f);
        }
        AppController.typing = false;


    }
}
