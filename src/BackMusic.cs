using UnityEngine;

/// <summary>
/// Only stores a clip. The shown methods play nothing.
/// </summary>
public class BackMusic : MonoBehaviour
{
    public AudioClip clip;
    
    
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

    }
}
