/*
 * Keeps pb's AudioSource looping by replaying it whenever it is not playing. It also fires
 * textBlink on this object's Animator 1.6 seconds after Start.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SetTrigger : MonoBehaviour
{
    public GameObject pb;
    private AudioSource s;
    // Use this for initialization
    void Start()
    {
        s = pb.GetComponent<AudioSource>();
        StartCoroutine(Wait(1.6f));
    }

    // Update is called once per frame
    void Update()
    {
        if (!s.isPlaying)
        {
            s.Play();
        }
    }

    IEnumerator Wait(float f)
    {
        yield return new WaitForSeconds(f);
        gameObject.GetComponent<Animator>().SetTrigger("textBlink");
    }
}
