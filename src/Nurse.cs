/*
 * Types a fixed instruction into textComp, one letter per frame plus 0.1 s. A letter is appended
 * only while AppController.nurseCutter is false; once that flag turns true, no further letters
 * appear, but the loop still runs to its end.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Nurse : MonoBehaviour
{
    public Text textComp;
    string message = "Assemble The Cutter as shown.";
    // Use this for initialization
    void Start()
    {
        StartCoroutine(TypeText());
    }
    IEnumerator TypeText()
    {

        foreach (char letter in message.ToCharArray())
        {
            if (AppController.nurseCutter == false)
            {
                textComp.text += letter;
            }
            else
            {
                textComp.text += string.Empty;
            }

            yield return 0;
            yield return new WaitForSeconds(0.1f);
        }
    }
}
