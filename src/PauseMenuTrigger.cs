using UnityEngine.UI;
using UnityEngine;
using UnityEngine.SceneManagement;

public class PauseMenuTrigger : MonoBehaviour
{

    /// <summary>
    /// Static so other scripts can read the pause state. It keeps its value across scene loads until Start resets it.
    /// </summary>
    public static bool GameIsPaused = false;

    public GameObject pauseMenuUI;
    // Start is called before the first frame update
    void Start()
    {
        Resume();
        // Requires an object tagged "FeedBack" with a Text component.
        GameObject.FindGameObjectWithTag("FeedBack").GetComponent<Text>().enabled = false;
    }

    // Update is called once per frame
    void Update()
    {
        if(Input.GetKeyDown(KeyCode.Escape))
        {
            if(GameIsPaused)
            {
                Resume();
            }
            else
            {
                Pause();
            }
        }
    }

    public void PauseMenu()
    {
        if(Input.GetKey(KeyCode.Escape))
        {
            if(GameIsPaused)
            {
                Resume();
            }
            else
            {
                Pause();
            }
        }
    }

    void Resume()
    {
        pauseMenuUI.SetActive(false);
        Time.timeScale = 1f;
        GameIsPaused = false;
    }

    void Pause()
    {
        pauseMenuUI.SetActive(true);
        // Zero time scale stops FixedUpdate and scaled motion, while Update still runs so Escape
        // can resume.
        Time.timeScale = 0f;
        GameIsPaused = true;
    }

}
