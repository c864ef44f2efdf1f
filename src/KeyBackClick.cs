/*
 * On Android, the Escape key shows the exit object. When this script sits on objects named "yes"
 * or "no", clicking them quits the app or hides the exit object again. The click needs a collider
 * on the object.
 */
using UnityEngine;
using UnityEngine.UI;

public class KeyBackClick : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
     
    }

    // Update is called once per frame
    void Update()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            if (Input.GetKeyDown(KeyCode.Escape))
            {
               
                exit.SetActive(true);
            }
        }
    }

    private ShowAdmob obj;
  

    public GameObject exit;

    void OnMouseDown()
    {
        if (Application.platform == RuntimePlatform.Android)
        {


            if (this.gameObject.name.Equals("yes"))
            {

                Application.Quit();
            }

            if (this.gameObject.name.Equals("no"))
            {

                exit.SetActive(false);
            }

        }
    }


}
