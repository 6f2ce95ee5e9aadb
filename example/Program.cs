// The host's part: builds the scene objects that a Unity scene would hold, then runs one command a
// line from standard input and prints the state after each.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// Build sets these and Run reads them, so Build must come before the first command. A second
    /// Build replaces them with the new scene's objects.
    /// </summary>
    static PlayerController player;
    static Transform bulletManager, numShow;
    public static Test mouse;

    public static void Main()
    {
        Build();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            Console.WriteLine(Run(line));
        }
    }

    // A new scene, with the Inspector's values and wiring, and its first frame.
    public static void Build()
    {
        // Emptying the scene and the held axes lets Build start over. The tests call it once per
        // test.
        GameObject.scene.Clear();
        Input.axes.Clear();
        new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Camera>();
        bulletManager = new GameObject("BulletManager").transform;
        player = new GameObject("Player").AddComponent<PlayerController>();
        player.w = 1;
        GameObject enemy = new GameObject("Enemy") { tag = "Enemy" };
        enemy.AddComponent<Collider2D>();
        // Three units up from the player, so a bullet fired along the player's up meets it. Its
        // Collider2D keeps the default radius.
        enemy.transform.position = new Vector3(0, 3, 0);
        Num num = new GameObject("Num").AddComponent<Num>();
        num.numBtns = new GameObject("NumBtns").transform;
        num.numShow = numShow = new GameObject("NumShow").transform;
        for (int i = 0; i < 10; i++)
        {
            // These buttons are named 0 to 9, and the click command finds them by that name.
            Labelled(i.ToString(), num.numBtns).AddComponent<Button>();
        }
        for (int i = 0; i < 4; i++)
        {
            // The label made by Labelled is each slot's child 0, and Run prints it from there.
            Labelled("Slot" + i, numShow);
        }
        Labelled("Guess", null).AddComponent<Button>().onClick.AddListener(num.Guess);
        mouse = Labelled("Mouse", null).AddComponent<Test>();
        // Runs Start on every behaviour before any command is read.
        GameObject.Frame();
    }

    static GameObject Labelled(string name, Transform parent)
    {
        GameObject go = new GameObject(name);
        go.transform.SetParent(parent);
        new GameObject("Text").AddComponent<Text>().transform.SetParent(go.transform);
        return go;
    }

    public static string Run(string command)
    {
        // A command whose first word is unknown or empty changes nothing but still prints the
        // state.
        string[] words = command.Split(' ');
        switch (words[0])
        {
            case "key": Input.keys.Add(Enum.Parse<KeyCode>(words[1])); break;
            case "axis": Input.axes[words[1]] = float.Parse(words[2]); break;
            case "turn": player.z = float.Parse(words[1]); player.w = float.Parse(words[2]); break;
            // "frames 0" runs no frame, and the count is parsed again on each pass.
            case "frames": for (int i = 0; i < int.Parse(words[1]); i++) GameObject.Frame(); break;
            case "click": GameObject.Find(words[1]).GetComponent<Button>().onClick.Invoke(); break;
            // Calls the handler at once, with no frame run.
            case "mouse": mouse.OnPointerClick(new PointerEventData { button = Enum.Parse<PointerEventData.InputButton>(words[1]) }); break;
        }
        string bullets = string.Join(" ", Enumerable.Range(0, bulletManager.childCount).Select(i => bulletManager.GetChild(i).gameObject.activeSelf ? Show(bulletManager.GetChild(i).position) : "inactive"));
        // PadLeft(1, '_') turns an empty slot into _ and leaves a digit as it is, giving for
        // example "slots 4 3 7 _".
        string slots = string.Join(" ", Enumerable.Range(0, 4).Select(i => numShow.GetChild(i).GetChild(0).GetComponent<Text>().text.PadLeft(1, '_')));
        return $"player {Show(player.transform.position)} | bullets [{bullets}] | slots {slots} | mouse {mouse.text.text}";
    }

    /// <summary>
    /// Invariant culture keeps the decimal point a dot. The 0.## format drops zero decimals, so
    /// 1.440 shows as 1.44 and 0 as 0.
    /// </summary>
    static string Show(Vector3 p) => FormattableString.Invariant($"({p.x:0.##}, {p.y:0.##})");
}
