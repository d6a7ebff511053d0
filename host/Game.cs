// The host: it plays the Unity player for the game on the engine stand-in. It holds the level table
// (Unity's build order) and runs the commands of shared/GAME.md.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

public static class Game
{
    static readonly Dictionary<int, Action> Levels = new Dictionary<int, Action>
    {
        [0] = () => Place<SplashScene>("SplashScene"),
        [1] = () => Place<Main_Menu>("Main_menu"),
        [2] = () => Place<CharacterSelection>("CharacterSelection"),
        [5] = () => Recipe<Stawbary>("StawbaryScene", "Pressingtool", "Spoon", "SpoonCream", "Knife"),
        [6] = () => Recipe<Choclate>("ChoclateScene", "Spoon"),
        [7] = () => Recipe<Fruite>("FruiteScene"),
        [8] = () => Recipe<OrangeScript>("OrangeScene", "spoonsugar"),
    };

    // The game starts, as on the phone: a fresh player at level 0, or with FryScene, of no level of this game,
    // on an object of its own in its place.
    public static void Start(bool fryScene = false)
    {
        Player.Quit = false;
        Player.LevelLoader = Load;
        if (fryScene)
        {
            Player.Clear();
            Place<FryScene>("FryScene");
        }
        else
        {
            Load(0);
        }
    }

    public static void Load(int level)
    {
        if (!Levels.ContainsKey(level))
        {
            Console.WriteLine("level " + level + " is not in this game");
            return;
        }
        Player.Clear();
        Console.WriteLine("level " + level);
        Levels[level]();
    }

    // Puts a script on an object of its own, as a level's scene does.
    public static T Place<T>(string name) where T : MonoBehaviour, new()
    {
        return new GameObject(name).AddComponent<T>();
    }

    static void Recipe<T>(string name, params string[] draggable) where T : MonoBehaviour, new()
    {
        Place<T>(name);
        Place<FSCMainScript>("ToppingScene");
        Array.ForEach(draggable, obj => Place<DragHandle>(obj));
    }

    public static void Run(string command)
    {
        string[] words = command.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        switch (words.Length > 0 ? words[0] : "")
        {
            case "frames":
                for (int i = int.Parse(words[1]); i > 0 && !Player.Quit; i--)
                {
                    Player.Frame();
                }
                break;
            case "send":
                Player.Frame(() => GameObject.Find(words[1]).SendMessage(words[2], words.Length > 3 ? string.Join(" ", words, 3, words.Length - 3) : null));
                break;
            case "tap":
                Player.Touch(GameObject.Find(words[1]), Number(words[2]), Number(words[3]));
                break;
            case "drag":
                Player.Drag(GameObject.Find(words[1]), Number(words[2]), Number(words[3]), int.Parse(words[4]));
                break;
            case "key":
                Player.Key(Enum.Parse<KeyCode>(words[1]));
                break;
            case "show":
                List<GameObject> found = Player.FindAll(words[1]);
                (found.Count > 0 ? found : new List<GameObject> { GameObject.Find(words[1]) }).ForEach(obj => Console.WriteLine(Show(obj)));
                break;
            default:
                Console.WriteLine("unknown command: " + command);
                break;
        }
    }

    // What the screen would show of the object, read as GetComponent reads it.
    public static string Show(GameObject obj)
    {
        Transform t = obj.transform;
        tk2dSprite sprite = obj.GetComponent<tk2dSprite>();
        return string.Format(CultureInfo.InvariantCulture,
            "{0} active={1} pos=({2:F2}, {3:F2}, {4:F2}) scale=({5:F2}, {6:F2}, {7:F2}) rot={8:F2} alpha={9:F2} sprite={10} order={11} audio={12} particles={13} anim={14}",
            obj.name, obj.activeSelf, t.position.x, t.position.y, t.position.z, t.localScale.x, t.localScale.y, t.localScale.z, t.eulerAngles.z,
            sprite.color.a, tk2dSpriteCollectionData.NameOf(sprite.spriteId), obj.renderer.sortingOrder,
            obj.audio.isPlaying, obj.particleSystem.isPlaying, obj.GetComponent<tk2dSpriteAnimator>().Playing);
    }

    static float Number(string word)
    {
        return float.Parse(word, CultureInfo.InvariantCulture);
    }
}
