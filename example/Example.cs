// The start: does the host's part that Unity would. It builds the scene in code (no scene file is
// written, the art is blank placeholders), runs the stand-in's frame loop and plays the game from
// typed taps.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public static class Example {

    private const string commands = "commands: play, up, turn, wait S, size W H, show, quit";

    /// <summary>
    /// Runs one frame before reading input so that every behaviour's Start has run and the game
    /// sits at home; the loop ends at the end of input or when Command returns false for quit.
    /// </summary>
    public static void Main() {
        BuildScene();
        Frame();
        Console.WriteLine(commands);
        string line;
        while ((line = Console.ReadLine()) != null && Command(line)) {
        }
    }

    /// <summary>
    /// Clears the scene before, then makes the scene's objects and hands in their fields.
    /// </summary>
    public static void BuildScene() {
        // Passing true takes inactive objects too, such as the hidden stair prefab and hidden
        // buttons, so a second call starts from an empty scene; the array is built before the
        // loop, so removing objects inside it does not disturb the iteration.
        foreach (GameObject old in Object.FindObjectsOfType<GameObject>(true)) {
            Object.Destroy(old);
        }
        new GameObject("camera", typeof(Camera), typeof(MainCamera)).transform.position = new Vector3(0, 0, -10);
        Canvas canvas = UI("canvas", typeof(Canvas)).GetComponent<Canvas>();
        ButtonUpDir turn = UI("turn button", typeof(Image), typeof(ButtonUpDir), typeof(UISizeLB)).GetComponent<ButtonUpDir>();
        turn.img = Sprites("turn");
        ButtonUpDir climb = UI("climb button", typeof(Image), typeof(ButtonUpDir), typeof(UISizeRB)).GetComponent<ButtonUpDir>();
        climb.img = Sprites("climb");

        GameObject game = new GameObject("game", typeof(GameState), typeof(GameData), typeof(AudioSource), typeof(SoundManager), typeof(StairsManager));
        // The order matters: Command taps buttons[0] for up and buttons[1] for turn.
        game.GetComponent<GameState>().buttons = new[] { climb, turn };
        game.GetComponent<GameData>().scoreText = UI("score", typeof(Text), typeof(UISizeScore)).GetComponent<Text>();
        game.GetComponent<SoundManager>().audio = new[] { new AudioClip { name = "jump" }, new AudioClip { name = "gameover" } };
        // Twenty-one clips named jump2 1 to jump2 21, in that order.
        game.GetComponent<SoundManager>().audio2 = Enumerable.Range(1, 21).Select(i => new AudioClip { name = "jump2 " + i }).ToArray();
        // The prefab is kept out of the frame loop; its clones are not.
        GameObject stair = new GameObject("stair", typeof(Stair));
        stair.SetActive(false);
        game.GetComponent<StairsManager>().stair = stair;

        new GameObject("player", typeof(Player)).transform.position = new Vector3(0, -2.75f, 0);
        TimeBar bar = UI("time bar", typeof(Image), typeof(TimeBar)).GetComponent<TimeBar>();
        bar.canvas = canvas;
        bar.img = Sprites("time bar");
        UI("time bar background", typeof(Image), typeof(UISizeBarBG));
        UI("best score", typeof(Text), typeof(BestScoreText), typeof(UISizeBestScore));
        UI("title", typeof(Title), typeof(UISizeTitle));
        UI("play button", typeof(ButtonPlay), typeof(UISizeBC));
    }

    /// <summary>
    /// One frame of a sixtieth of a second; wait counts its seconds in these frames.
    /// </summary>
    public static void Frame() {
        Engine.RunFrame(1f / 60);
    }

    /// <summary>
    /// Runs one typed command, then one frame, and prints the status line; false on quit.
    /// </summary>
    public static bool Command(string _line) {
        // Runs of spaces give no empty words, so a blank line leaves word empty and falls to the
        // default case, which prints the command list.
        string[] word = _line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        ButtonUpDir[] buttons = GameState.instance.buttons;
        try {
            switch (word.Length > 0 ? word[0] : "") {
            case "play":
                // Taps reach only visible buttons, so play during a run, or up and turn while
                // their buttons are hidden, do nothing but run the frame.
                if (Shown(ButtonPlay.instance)) {
                    ButtonPlay.instance.ButtonAction();
                }
                break;
            case "up":
                if (Shown(buttons[0])) {
                    buttons[0].OnButtonUp();
                }
                break;
            case "turn":
                if (Shown(buttons[1])) {
                    buttons[1].OnButtonDir();
                }
                break;
            case "wait":
                // The seconds, read with a dot as decimal mark, become frames with the fraction
                // dropped: wait 1 runs 60 frames, wait 0.25 runs 15, and zero or a negative number
                // runs none.
                for (int i = (int)(float.Parse(word[1], CultureInfo.InvariantCulture) * 60); i > 0; i--) {
                    Frame();
                }
                break;
            case "size":
                // A missing number or non-numeric text lands in the catch below, as a bad wait
                // does.
                Screen.SetResolution(int.Parse(word[1]), int.Parse(word[2]), false);
                break;
            case "show":
                Show();
                break;
            case "quit":
                return false;
            default:
                Console.WriteLine(commands);
                break;
            }
        } catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException) {
            Console.WriteLine(commands);
        }
        // Every command, including a mistyped one and show, advances one frame, so a tap's effect
        // is seen in the status line printed next.
        Frame();
        Console.WriteLine("score " + GameData.instance.scoreText.text + " | " + BestScoreText.instance.GetComponent<Text>().text
            + " | player " + Player.instance.transform.position + " | camera " + Camera.main.transform.position
            + " | time bar " + ((RectTransform)TimeBar.instance.transform).sizeDelta.x.ToString("F0", CultureInfo.InvariantCulture)
            + " | play button " + (Shown(ButtonPlay.instance) ? "shown" : "hidden"));
        return true;
    }

    private static void Show() {
        // Without the includeInactive flag only active objects are listed, so hidden buttons and
        // the stair prefab are left out.
        foreach (GameObject g in Object.FindObjectsOfType<GameObject>()) {
            string line = g.name + " at " + g.transform.position;
            if (g.transform is RectTransform rect) {
                line += " size " + rect.sizeDelta;
            }
            Text text = g.GetComponent<Text>();
            // The Object-to-bool conversion is false for a missing or destroyed component.
            if (text) {
                line += " text \"" + text.text + "\" font " + text.fontSize;
            }
            Image image = g.GetComponent<Image>();
            if (image && image.sprite) {
                line += " sprite " + image.sprite.name;
            }
            Console.WriteLine(line);
        }
        Camera camera = Camera.main;
        Console.WriteLine("camera at " + camera.transform.position + " size " + camera.orthographicSize.ToString(CultureInfo.InvariantCulture) + " colour " + camera.backgroundColor);
    }

    // A tap reaches a button only while it is shown, as on a screen.
    private static bool Shown(Component _button) {
        return _button.gameObject.activeSelf;
    }

    /// <summary>
    /// A RectTransform at the front of the type list makes this a UI object whose transform carries
    /// a sizeDelta.
    /// </summary>
    private static GameObject UI(string _name, params Type[] _components) {
        return new GameObject(_name, _components.Prepend(typeof(RectTransform)).ToArray());
    }

    /// <summary>
    /// Two blank sprites named after the object with 0 and 1 appended, given to the buttons and the
    /// time bar as their img arrays.
    /// </summary>
    private static Sprite[] Sprites(string _name) {
        return new[] { new Sprite { name = _name + " 0" }, new Sprite { name = _name + " 1" } };
    }
}
