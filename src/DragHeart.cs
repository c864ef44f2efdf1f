/*
 * Shows a typed hint at start and lets the player drag the heart into place. TypeText waits until
 * the shared AppController.typing flag is free, then claims it. It types Message one letter every
 * 0.1 s, releases the flag, and after 1.5 s clears t and hides d2. While dragging, once child's
 * collider overlaps dragTo, the heart's collider is switched off and the hand's "up" trigger
 * fires. The script also enables ArteriesMoveUp on Arteries and sets placed, after which Update
 * pins the heart.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class DragHeart : MonoBehaviour {
 
    bool ItemIn;
	bool detected;
    Vector3 initialPosition;
    Vector2 offset;
    bool collided;

    public GameObject child;
    public GameObject dragTo;
    public Text t;
    public GameObject hand;
    public GameObject d2;

    private int i;
    private List<int> list = new List<int>();
    public bool placed;
    public GameObject Arteries;
    string Message = "Drag the heart to correct position.";
    // Use this for initialization
    void Awake()
    {
        this.initialPosition = transform.position;
    }
    void Start () {
       
        t.text = string.Empty;
        d2.SetActive(true);
        StartCoroutine(TypeText());
	}

    private void OnMouseDown()
    {
        Vector3 point = Camera.main.ScreenToWorldPoint(Input.mousePosition);

        if (!detected)
        {
            AppController.newHeartDrag = false;
            offset = new Vector2(transform.position.x - point.x, transform.position.y - point.y);
            detected = true;
        }
    }
    void OnMouseUp()
    {
        detected = false;
    }
    void OnMouseDrag()
    {


        Vector3 point = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        // Follows the pointer on every drag frame, before the detected check. The overlap test
        // below only runs once OnMouseDown has set detected.
        transform.position = new Vector3(point.x + offset.x, point.y + offset.y, transform.position.z);

        if (detected)
        {
            if (child.GetComponent<Collider2D>().bounds.Intersects(dragTo.GetComponent<Collider2D>().bounds))
            {
                gameObject.GetComponent<Collider2D>().enabled = false;
                hand.SetActive(true);
                hand.GetComponent<Animator>().SetTrigger("up");
                placed = true;
                Arteries.GetComponent<ArteriesMoveUp>().enabled = true;
            }
        }
    }
    // Update is called once per frame
    void Update () {
        if (placed)
        {
            placed = true;

            // Rewritten every frame while placed, so the heart stays at (0.15, 0.35, 0) relative
            // to its parent.
            transform.localPosition = new Vector3(0.15f, 0.35f, 0.0f);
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
        yield return new WaitForSeconds(1.5f);
        t.text = string.Empty;
        d2.SetActive(false);
   


    }
}
