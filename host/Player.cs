/*
 * Runs the game with no phone from text commands and prints what a player would see. Start
 * registers the scenes, loads Menu and runs a frame. Each Run call takes a snapshot of the screen
 * with Show, runs Do and then prints the lines that changed. Do moves time forward, sets the tilt,
 * sets touches, or calls a public method by reflection. The tilt field carries over between
 * commands, because Frames writes it into Input.acceleration before every frame.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Plays the part of the engine on a phone: loads the Menu scene, feeds touches and tilt, runs
/// frames and prints what a player would read off the screen.
/// </summary>
public class Player
{
    readonly TextWriter output;
    /// <summary>
    /// The tilt starts at (0, 0, -1) and stays until a tilt command changes it. shake restores it
    /// when it ends.
    /// </summary>
    Vector3 tilt = new Vector3(0, 0, -1);

    public Player(TextWriter output)
    {
        this.output = output;
    }

    public void Start()
    {
        // Register comes before LoadScene, which asks for one of the names that Register hands to
        // the engine.
        Scenes.Register();
        SceneManager.LoadScene("Menu");
        Engine.Frame();
    }

    public void Frames(int count)
    {
        for (int i = 0; i < count; i++)
        {
            Input.acceleration = tilt;
            Engine.Frame();
        }
    }

    /// <summary>Runs one command line and prints what it changed on the screen.</summary>
    public void Run(string line)
    {
        // Splitting drops empty entries, so blank lines and lines starting with "#" return without
        // any output.
        string[] words = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0 || words[0].StartsWith("#")) return;
        // The snapshot is taken before Do runs. show prints it as it is, and every other command
        // compares against it.
        List<string> before = Show();
        string error;
        // FormatException comes from float.Parse in Number. TargetInvocationException wraps
        // whatever the reflected method threw, and its inner message is printed.
        try { error = Do(words); }
        catch (FormatException) { error = "not a number in: " + line; }
        catch (TargetInvocationException e) { error = words[0] + " failed: " + e.InnerException.Message; }
        if (error != null)
        {
            output.WriteLine(error);
            return;
        }
        if (words[0] == "show")
        {
            foreach (string l in before) output.WriteLine(l);
            return;
        }
        List<string> after = Show();
        // Except is a set difference, so repeated lines collapse. A line whose value changed is
        // printed only in its new form, such as "coins: 25 ..." replacing "coins: 0 ...".
        List<string> changes = after.Except(before).Select(l => "  " + l).ToList();
        // Lines are reported gone only when the scene line is the same, since after a scene change
        // every line would count. A line is gone when no new line shares its Key, so a line whose
        // value only changed is not listed.
        if (before[0] == after[0]) changes.AddRange(before.Where(l => !after.Any(a => Key(a) == Key(l))).Select(l => "  gone: " + l.Trim()));
        output.WriteLine(changes.Count == 0 ? "  (no change)" : string.Join("\n", changes));
    }

    string Do(string[] words)
    {
        switch (words[0])
        {
            case "show":
                return null;
            case "wait":
                // Seconds are turned into frames at 60 a second: "wait 0.5" runs 30 frames, and a
                // missing number runs none.
                Frames((int)Math.Round(Number(words, 1) * 60));
                return null;
            case "tilt":
                // Missing components read as 0.
                tilt = new Vector3(Number(words, 1), Number(words, 2), Number(words, 3));
                Frames(1);
                return null;
            case "shake":
                Vector3 rest = tilt;
                for (int i = 0; i < (int)Math.Round(Number(words, 1) * 60); i++)
                {
                    // The y component alternates between 3 and -3 each frame, with x and z at 0.
                    tilt = new Vector3(0, i % 2 == 0 ? 3 : -3, 0);
                    Frames(1);
                }
                tilt = rest;
                return null;
            case "touch":
            case "move":
            case "tap":
                // On an unknown name, Points stops there and no touch is set at all.
                List<Vector2> points = Points(words, out string missing);
                if (missing != null) return "no object named " + missing;
                // Each point is finger i, turned from world to screen coordinates. move gives
                // Moved and the other commands give Began.
                for (int i = 0; i < points.Count; i++) Input.SetTouch(i, Camera.main.WorldToScreenPoint(points[i]), words[0] == "move" ? TouchPhase.Moved : TouchPhase.Began);
                Frames(1);
                // tap is touch and release together, two frames in all.
                if (words[0] == "tap") Release();
                return null;
            case "release":
                Release();
                return null;
        }
        // Any other command must look like "Type.Method".
        string[] call = words[0].Split('.');
        if (call.Length != 2) return "unknown command: " + words[0];
        // This takes the first matching component, in Engine.Objects order, on an active object
        // whose type name matches exactly.
        Component target = Engine.Objects.Where(o => o.activeInHierarchy).SelectMany(o => o.GetComponents<Component>()).FirstOrDefault(c => c.GetType().Name == call[0]);
        if (target == null) return "no " + call[0] + " in this scene";
        MethodInfo method = target.GetType().GetMethod(call[1], BindingFlags.Instance | BindingFlags.Public);
        if (method == null) return call[0] + " has no " + call[1];
        // A one-parameter method gets word 1 cut down to an int, or 0 if it is missing. Any other
        // method gets null arguments, which suits only methods with no parameters.
        object[] args = method.GetParameters().Length == 1 ? new object[] { (int)Number(words, 1) } : null;
        method.Invoke(target, args);
        // One frame after the call lets its effects show in the change list.
        Frames(1);
        return null;
    }

    void Release()
    {
        // Every current touch is ended where it last was, followed by one frame.
        for (int i = 0; i < Input.touchCount; i++) Input.SetTouch(i, Input.GetTouch(i).position, TouchPhase.Ended);
        Frames(1);
    }

    /// <summary>What a line of the screen is about: the words before its value, as "panel Clue" or "True".</summary>
    static string Key(string line)
    {
        // "panel Clue at (0.00, 800.00): ..." splits to "panel Clue at", and " at" is then cut,
        // giving "panel Clue". "  Mask (0.00, -2.00)" gives "Mask".
        string key = line.Trim().Split(':', '(')[0].Trim();
        return key.EndsWith(" at") ? key.Substring(0, key.Length - 3) : key;
    }

    /// <summary>
    /// Invariant culture parses "1.5" whatever the machine's locale. A word that is not a number
    /// throws FormatException, which Run reports.
    /// </summary>
    static float Number(string[] words, int index) => words.Length > index ? float.Parse(words[index], CultureInfo.InvariantCulture) : 0;

    /// <summary>World points from "X Y" pairs or object names.</summary>
    static List<Vector2> Points(string[] words, out string missing)
    {
        List<Vector2> points = new List<Vector2>();
        missing = null;
        for (int i = 1; i < words.Length; i++)
        {
            // A number with no number after it is a name, as the keypad's keys "0" to "9".
            if (i + 1 < words.Length && float.TryParse(words[i], NumberStyles.Float, CultureInfo.InvariantCulture, out float x) && float.TryParse(words[i + 1], NumberStyles.Float, CultureInfo.InvariantCulture, out float y))
            {
                points.Add(new Vector2(x, y));
                // Skips the word used as y.
                i++;
                continue;
            }
            // GameObject.Find returns only active objects, and only one of several that share a
            // name.
            GameObject found = GameObject.Find(words[i]);
            if (found == null)
            {
                missing = words[i];
                return points;
            }
            points.Add(found.transform.position);
        }
        return points;
    }

    /// <summary>The screen as a player reads it: scene, coins, lives, level, open panels with their texts, hearts, level objects.</summary>
    public List<string> Show()
    {
        List<string> lines = new List<string> { "scene: " + Engine.sceneName };
        // The level is shown 1-based, the stored index plus one.
        lines.Add($"coins: {PlayerPrefs.GetInt("money")}  lives: {PlayerPrefs.GetInt("live")}  level: {PlayerPrefs.GetInt("currentLevel") + 1}");
        Menu menu = UnityEngine.Object.FindObjectOfType<Menu>();
        GameController game = UnityEngine.Object.FindObjectOfType<GameController>();
        // The Menu's screens are used when a Menu exists. Otherwise the Game's are used, or none.
        RectTransform[] screens = menu != null ? menu.screens : game != null ? game.screens : new RectTransform[0];
        if (menu != null) lines.Add("shown coins: " + menu.moneyText.text);
        // The bounds are strict, so panels parked at x = ±480 or y = 800 are left out until they
        // move inside.
        foreach (RectTransform screen in screens.Where(s => s.gameObject.activeInHierarchy && Math.Abs(s.anchoredPosition.x) < 480 && Math.Abs(s.anchoredPosition.y) < 800))
        {
            string at = screen.anchoredPosition == Vector2.zero ? "" : " at " + screen.anchoredPosition;
            lines.Add($"panel {screen.name}{at}:" + string.Concat(Parts(screen).Select(p => " " + p)));
        }
        if (game == null) return lines;
        // A black heart prints "." and any other color "#": five hearts with the last two black
        // read "###..".
        lines.Add("hearts: " + string.Concat(game.heartParent.Cast<Transform>().Select(h => h.GetComponent<Image>().color == Color.black ? "." : "#")));
        Vector3 camera = Camera.main.transform.position;
        // The camera line appears only once the camera has left x = 0, y = 0.
        if (camera.x != 0 || camera.y != 0) lines.Add("camera: " + (Vector2)camera);
        Transform level = game.levelParent.GetChild(game.currentLevel);
        lines.Add($"{level.name}: \"{level.GetComponent<Text>().text}\"");
        // Level descendants come depth-first and include hidden ones, marked "hidden". After them
        // come root objects that have a BoxCollider2D.
        foreach (Transform t in Descendants(level).Concat(Engine.Objects.Where(o => o.transform.parent == null && o.GetComponent<BoxCollider2D>() != null).Select(o => o.transform)))
        {
            Text text = t.GetComponent<Text>();
            string shown = t.gameObject.activeInHierarchy ? "" : " hidden";
            lines.Add($"  {t.name} {(Vector2)t.position}{shown}{(text != null && text.text != "" ? " \"" + text.text + "\"" : "")}");
        }
        return lines;
    }

    /// <summary>
    /// What a panel shows: each image's sprite name, "off" after a button that is not interactable
    /// (its name when it has no sprite), each text quoted; a run of the same part is counted.
    /// </summary>
    static IEnumerable<string> Parts(Transform screen)
    {
        List<(string part, int count)> parts = new List<(string, int)>();
        foreach (Transform t in Descendants(screen).Where(t => t.gameObject.activeInHierarchy))
        {
            Image image = t.GetComponent<Image>();
            Button button = t.GetComponent<Button>();
            Text text = t.GetComponent<Text>();
            string sprite = image != null && image.sprite != null ? image.sprite.name : null;
            // A part joins the sprite or "off" marker with the quoted text, and missing pieces are
            // dropped.
            string part = string.Join(" ", new[] {
                button != null && !button.interactable ? (sprite ?? t.name) + " off" : sprite,
                text != null && text.text != "" ? "\"" + text.text + "\"" : null }.Where(p => p != null));
            // Objects with no part are skipped without breaking a run, so equal parts on either
            // side of them still count together.
            if (part == "") continue;
            // Three equal parts in a row print as "part x3".
            if (parts.Count > 0 && parts[^1].part == part) parts[^1] = (part, parts[^1].count + 1);
            else parts.Add((part, 1));
        }
        return parts.Select(p => p.count == 1 ? p.part : p.part + " x" + p.count);
    }

    /// <summary>
    /// Preorder depth-first: each child is listed, then all of its descendants, before the next
    /// child.
    /// </summary>
    static IEnumerable<Transform> Descendants(Transform parent)
    {
        foreach (Transform child in parent)
        {
            yield return child;
            foreach (Transform t in Descendants(child)) yield return t;
        }
    }
}
