/*
 * Drags this object with the mouse and swaps it for dragTo once their 2D collider bounds overlap.
 * On that overlap dragTo is shown with its collider switched off, ReelDrag.p is set and this
 * object hides itself. OnMouseDown starts the drag, Update follows the pointer while detected is
 * set, and OnMouseUp ends it.
 */
using UnityEngine;
using UnityEngine.UI;

public class CoverDrag : MonoBehaviour {
    bool ItemIn;
    bool detected;
    Vector3 initialPosition;
    Vector2 offset;
    public GameObject dragTo;
    void Start ()
    {
		
	}
    private void OnMouseDown()
    {
        Vector3 point = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        Debug.Log("Inside");
        if (!detected)
        {
            Debug.Log("Inside");
            // Keeps the offset from the pointer to the object so the grab point stays under the
            // cursor instead of the centre snapping to it.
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
        if (gameObject.GetComponent<Collider2D>().bounds.Intersects(dragTo.GetComponent<Collider2D>().bounds))
            {
                dragTo.SetActive(true);
                dragTo.GetComponent<Collider2D>().enabled = false;
                ReelDrag.p = true;
                gameObject.SetActive(false);
          
            } 
        }
    }
}
