/*
 * Forces fullscreen 1280x720 when the screen reports exactly 1920x1080 or 2560x1440, and loads the
 * scene named start when LoadMenu is called.
 */
using UnityEngine;
using UnityEngine.UI;

public class Splash : MonoBehaviour
{
    public void Awake()
    {
        if (Screen.width == 1920 && Screen.height == 1080)
        {
            Screen.SetResolution(1280, 720, true);
        }

        if (Screen.width == 2560 && Screen.height == 1440)
        {
            Screen.SetResolution(1280, 720, true);
        }
    }

    public void LoadMenu()
    {
        UnityEngine.SceneManagement.SceneManager.LoadScene("start");
    }
    void Start()
    { 
    }

    void Update()
    {
    }
}
