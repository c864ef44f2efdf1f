using UnityEngine;

/// <summary>
/// Empty behaviour. Attaching it adds no logic.
/// </summary>
public class Drag : MonoBehaviour
{


    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
