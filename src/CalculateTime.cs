/*
 * Counts the level down each frame: while end is false, it subtracts the whole seconds since the
 * level loaded from AppController.TOTAL_TIME, stores the result in remaning and shows it in the
 * time Text.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class CalculateTime : MonoBehaviour
{

    public static bool end = false;
    public Text time;
    
    // Use this for initialization
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
       


        if (!end)
        {
            // Truncated to whole seconds; with TOTAL_TIME 360 and 12.7 seconds since load,
            // remaning becomes 348.
            AppController.time_passed = (int)Time.timeSinceLevelLoad;
            AppController.remaning = AppController.TOTAL_TIME - AppController.time_passed;
            time.text = "" + (int)(AppController.remaning) + "";
        }

        // Checked even when end is true; at zero or below, the scene at build index 12 loads.
        if (AppController.remaning <= 0)
        {
            AppController.TOTAL_TIME = AppController.remaning;
            SceneManager.LoadScene(12);
        }
      



    }
}
