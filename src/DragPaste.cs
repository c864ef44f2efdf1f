/*
 * Drags a paste object with the mouse and mirrors it by which side of x = 0 it is on. Start shows
 * the instruction. The first press clears it, clears AppController.pasteBones and records the grab
 * offset. Movement happens only while both detected and AppController.pasteDrag are true, so
 * clearing that flag elsewhere freezes the drag.
 */
using UnityEngine;
using UnityEngine.UI;

public class DragPaste : MonoBehaviour {
 
    bool ItemIn;
	bool detected;
    Vector3 initialPosition;
    Vector2 offset;
    bool collided;
    public Text t;
    // Use this for initialization
    void Awake()
    {
        this.initialPosition = transform.position;
    }
    void Start () {
        t.text = "Paste the bones starting from right upper end.";
	}

    private void OnMouseDown()
    {
        Vector3 point = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        Debug.Log("Inside");
        if (!detected)
        {
            t.text = string.Empty;
            AppController.pasteBones = false;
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
        // At x = 0 exactly the else branch applies and x scale becomes 1; any positive x gives -1.
        // Y scale is kept and z is forced to 1.
        if (gameObject.transform.position.x > 0)
        {
            transform.localScale = new Vector3(-1, transform.localScale.y, 1);
        } else
        {
            transform.localScale = new Vector3(1, transform.localScale.y, 1);
        }

        if (detected && AppController.pasteDrag)
        {
            transform.position = new Vector3(point.x + offset.x, point.y + offset.y, transform.position.z);

        }
    }
}
