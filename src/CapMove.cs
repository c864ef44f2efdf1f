using UnityEngine;

/// <summary>
/// Tapping the cap plays its removal and enables the marker's colliders, which are found by name.
/// </summary>
public class CapMove : MonoBehaviour
    {
        // Use this for initialization
        void Start()
        {
            
        }

	void OnMouseDown()
	{
		print ("Cap Clicked");

		gameObject.GetComponent<Animator>().SetTrigger("unCap");
		GameObject.Find ("penTip").GetComponent<Collider2D> ().enabled = true;
		GameObject.Find ("marker-base").GetComponent<Collider2D> ().enabled = true;
	}

        // Update is called once per frame
        void Update()
        {

        }
    }
