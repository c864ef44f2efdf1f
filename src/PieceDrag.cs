/*
 * Lets the player drag a piece, but only once ReelDrag.p is true. Pressing records the grab offset
 * and releasing ends the drag. While dragging, the piece follows the pointer, and as soon as
 * pieceChild's collider overlaps dragTo's, it shows dragTo and the needle and deactivates itself.
 */
using UnityEngine;

public class PieceDrag : MonoBehaviour
{

    private bool ItemIn = false;
    private bool detected;
    private Vector3 initialPosition;
    private Vector2 offset;

    public GameObject pieceChild, dragTo, needle;
  
	
    // Use this for initialization
    void Start()
    {
        
    }

	

    void OnMouseDown()
    {
        Vector3 point = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        Debug.Log("Inside");
        if (!detected && ReelDrag.p)
        {
            Debug.Log("Inside");
            // Keeps the grab point under the pointer: with the piece at x 2 and a press at x 1.5,
            // the offset is 0.5 and the piece stays half a unit to the right.
            offset = new Vector2(transform.position.x - point.x, transform.position.y - point.y);
            detected = true;

        }

    }

    void OnMouseUp()
    {
        detected = false;
    }

    // Update is called once per frame
    void Update()
    {

        Vector3 point = Camera.main.ScreenToWorldPoint(Input.mousePosition);
       


        if (detected)
        {
            Debug.Log("Inside detected " + detected);
            transform.position = new Vector3(point.x + offset.x, point.y + offset.y, transform.position.z);

            // Tests pieceChild's collider rather than this object's own.
            if (pieceChild.GetComponent<Collider2D>().bounds.Intersects(dragTo.GetComponent<Collider2D>().bounds))
            {
                dragTo.SetActive(true);
                needle.SetActive(true);
                // Deactivating stops Update, so the drag ends here.
                this.gameObject.SetActive(false);
            }

        }

    }
}
