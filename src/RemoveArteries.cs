/*
 * Moves three arteries down one at a time on downward mouse swipes or Down-arrow presses, then
 * hands over to vessel attaching. Update records press and release points, and a release below the
 * press triggers MoveDown on the next Arteries animator. downmovable blocks further steps until
 * waitandstopanim reopens it 1.1 s later. On the third step the script types a new message, hides
 * the hand and resets AppController.arteryCount. It then enables every Vessels collider and
 * disables this component.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class RemoveArteries : MonoBehaviour {
     
    Vector3 initialPosition;
    Vector2 offset;
    bool locked;
    public GameObject[] Vessels;
    public GameObject hand;
    public GameObject d2;
    public bool downmovable = true;
    public Text t;
    private Vector2 firstPressPos;
    private Vector2 secondPressPos;
    private Vector2 currentSwipe;
    public GameObject[] Arteries;
    string Message = "Now Move Arteries Down.";
    // Use this for initialization
    void Start () {
        // The shared count is reset on entry because it picks which Arteries entry moves next.
        AppController.arteryCount = 0;
        d2.SetActive(true);
        t.text = string.Empty;
        StartCoroutine(TypeText());
        downmovable = true;

        hand.GetComponent<Animator>().SetTrigger("down");
    }

    // Update is called once per frame
    void Update () {
        if (Input.GetMouseButtonDown(0))
        {
            //save began touch 2d point
            firstPressPos = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
            // Copying the press point makes the y difference zero, so no swipe is seen while the
            // button is still held.
            secondPressPos = firstPressPos;
        }
        // The Z key also records the current pointer position as the release point.
        if (Input.GetMouseButtonUp(0) || Input.GetKeyDown(KeyCode.Z))
        {
            //save ended touch 2d point
            secondPressPos = new Vector2(Input.mousePosition.x, Input.mousePosition.y);

        }
        //mouse
        if (secondPressPos.y - firstPressPos.y < 0 || Input.GetKeyDown(KeyCode.DownArrow))
        {
            if (downmovable)
            {
                AppController.arteryCount += 1;
                downmovable = false;
                StartCoroutine(waitandstopanim());

                // arteryCount has just been incremented, so the first step animates Arteries[0]
                // and the third Arteries[2].
                Arteries[AppController.arteryCount - 1].GetComponent<Animator>().SetBool("MoveDown", true);
                if (AppController.arteryCount == 3)
                {
                    Message = " Attach the same colored vessels.";
                    StartCoroutine(TypeText());
                    hand.SetActive(false);
                    AppController.arteryCount = 0;
                    d2.SetActive(true);
                    for (int i = 0; i < Vessels.Length; i++)
                    {
                        Vessels[i].GetComponent<Collider2D>().enabled = true;

                    }
                    GetComponent<RemoveArteries>().enabled = false;
                }
                Debug.Log("Down" + AppController.arteryCount);
            }
        }

    }

    IEnumerator waitandstopanim()
    {
        yield return new WaitForSeconds(1.1F);
        // After the third step downmovable stays closed. Copying the release into firstPressPos
        // zeroes the difference so the same swipe is not counted twice.
        if (AppController.arteryCount < 3)
        {
            downmovable = true;
            firstPressPos = secondPressPos;
        }

    }
    IEnumerator TypeText()
    {
        t.text = string.Empty;
        d2.SetActive(true);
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
