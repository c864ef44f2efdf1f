/*
 * Lets the player drag the reel while the static flag p is true. Pressing records the offset from
 * the pointer and releasing stops the drag. Each frame while dragging, the reel follows the
 * pointer, and once its collider overlaps tip's, it shows dragTo, deactivates itself and sets the
 * static cover flag.
 */
using UnityEngine;

public class ReelDrag : MonoBehaviour
{

    private bool ItemIn = false;
    private bool detected;
    private Vector3 initialPosition;
    private Vector2 offset;
    /// <summary>
    /// Gates dragging in both ReelDrag and PieceDrag; it starts false and this class never sets it.
    /// </summary>
    public  static bool p = false;
    /// <summary>
    /// Set true once the reel reaches the tip; this class does not read it.
    /// </summary>
    public static bool cover = false;
  

    public GameObject dragTo;
    public GameObject tip;
    // Use this for initialization
    void Start()
    {
        
    }

	

    void OnMouseDown()
    {
        Vector3 point = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        Debug.Log("Inside");
        if (!detected && p)
        {
            Debug.Log("Inside");
            // Offset from the pointer to the reel's position, so the reel does not jump to the
            // cursor.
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

            if (
                this.gameObject.GetComponent <Collider2D>().bounds.Intersects(tip.GetComponent <Collider2D>().bounds))
            {
                dragTo.SetActive(true);
                // Deactivating stops this script's Update, so the drag cannot continue.
                this.gameObject.SetActive(false);
                cover = true;
            }

         }

       

    }
}
