// The host's part: builds the scene as the scene file and the Inspector would, and runs a frame of
// 1/60 s for each line of input.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Game
{
    /// <summary>
    /// Words of an input line that are clicks on pause-menu buttons, not keys: Frame removes them
    /// from the keys passed to the loop and handles them itself.
    /// </summary>
    static readonly string[] buttons = { "newGame_OnClick", "PauseMenu" };

    public GameObject player, sphere, fan, platform, glider, light1, light2, pauseMenuUI;
    public Text feedBack, label;
    PauseMenuTrigger pauseMenuTrigger;
    ToMainMenu toMainMenu;

    public static Game Build()
    {
        PlayerLoop.Clear();
        SceneManager.LoadScene(3);
        var game = new Game();
        // The ground is 100 by 100 and 1 thick, with its top face at y 0. The player is 2 tall and
        // centred at y 1, so it stands right on the ground.
        Box(new Vector3(0, -0.5f, 0), new Vector3(100, 1, 100));
        game.player = Box(new Vector3(0, 1, 0), new Vector3(1, 2, 1));
        game.player.tag = "Player";
        game.player.AddComponent<Rigidbody>();
        game.player.AddComponent<playerController>();
        game.sphere = Box(new Vector3(3, 0.5f, 3), new Vector3(1, 1, 1));
        game.sphere.AddComponent<moveSphere>().sphereRB = game.sphere.AddComponent<Rigidbody>();
        game.fan = new GameObject();
        game.fan.AddComponent<Rotation>().Fan = game.fan;
        game.platform = new GameObject();
        game.platform.transform.position = new Vector3(-5, 2, 0);
        var platformEnd = new GameObject();
        platformEnd.transform.position = new Vector3(-5, 2, 2);
        // The platform's end lies 2 units along z from its start.
        game.platform.AddComponent<Rotate_Towards>().endP = platformEnd.transform;
        game.glider = new GameObject();
        // The glider's end is a new object left at the origin, 5 units along x from the glider and
        // 3 below it.
        game.glider.AddComponent<navigationScript>().end = new GameObject().transform;
        game.glider.transform.position = new Vector3(5, 3, 0);
        // A trigger wall spanning x -10 to 10, y 0 to 2 and z 4.5 to 5.5.
        var lightSwitch = Box(new Vector3(0, 1, 5), new Vector3(20, 2, 1)).AddComponent<SwitchLights>();
        lightSwitch.GetComponent<Collider>().isTrigger = true;
        lightSwitch.SwitchedLight1 = game.light1 = new GameObject();
        lightSwitch.SwitchedLight2 = game.light2 = new GameObject();
        new GameObject().AddComponent<ScoreScript>();
        var labelObject = new GameObject();
        labelObject.AddComponent<stringsmthing>().helloText = game.label = labelObject.AddComponent<Text>();
        var feedBackObject = new GameObject();
        feedBackObject.tag = "FeedBack";
        // The FeedBack text is handed to no script; the status line reports its enabled flag.
        game.feedBack = feedBackObject.AddComponent<Text>();
        game.pauseMenuUI = new GameObject();
        game.pauseMenuTrigger = new GameObject().AddComponent<PauseMenuTrigger>();
        game.pauseMenuTrigger.pauseMenuUI = game.pauseMenuUI;
        game.toMainMenu = new GameObject().AddComponent<ToMainMenu>();
        return game;
    }

    static GameObject Box(Vector3 position, Vector3 size)
    {
        var box = new GameObject();
        box.transform.position = position;
        box.AddComponent<Collider>().size = size;
        return box;
    }

    // The buttons are on the pause menu: a click reaches them only while it is shown.
    public string Frame(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // The loop runs first, so the button checks below read the menu's state as that frame's
        // scripts left it.
        PlayerLoop.Frame(1f / 60, words.Except(buttons));
        if (pauseMenuUI.activeSelf && words.Contains("PauseMenu"))
        {
            pauseMenuTrigger.PauseMenu();
        }
        // This is rechecked after PauseMenu, so if that click hid the menu, a newGame_OnClick on
        // the same line is dropped.
        if (pauseMenuUI.activeSelf && words.Contains("newGame_OnClick"))
        {
            toMainMenu.newGame_OnClick();
        }
        return $"player {player.transform.position} scale {player.transform.localScale.x} | sphere {sphere.transform.position} "
            + $"velocity {sphere.GetComponent<Rigidbody>().velocity} | fan up {fan.transform.up} | platform {platform.transform.position} "
            + $"| glider {glider.transform.position} "
            + $"| lights {On(light1.activeSelf)} {On(light2.activeSelf)} | paused {PauseMenuTrigger.GameIsPaused} | menu {On(pauseMenuUI.activeSelf)} "
            + $"| FeedBack {On(feedBack.enabled)} | label {label.text} | score {ScoreScript.instance.Score} | scene {SceneManager.GetActiveScene().buildIndex}";
    }

    static string On(bool shown) => shown ? "on" : "off";

    static void Main()
    {
        var game = Build();
        string line;
        // One frame per line until ReadLine returns null at the end of input. An empty line still
        // runs a frame with no keys.
        while ((line = Console.ReadLine()) != null)
        {
            Console.WriteLine(game.Frame(line));
        }
    }
}
