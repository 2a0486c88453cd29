// The player's typed commands (tap, drag, key, wait, show, click), each followed by a frame.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Player
{
    public static void Run(string line)
    {
        // Repeated spaces give no empty words; a blank line leaves words empty and returns without
        // a frame.
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
            return;
        // The key joins the command word and the word count, so "drag a b" gives "drag3"; a wrong
        // count, a key other than Escape or an unparsable wait falls to default, which prints and
        // skips the closing frame.
        switch (words[0] + words.Length)
        {
            case "tap2": Tap(words[1]); break;
            case "drag3": Drag(words[1], words[2]); break;
            case "key2" when words[1] == "Escape": Back(); break;
            // "wait 1" runs Math.Round(1 / (1/30)) = 30 frames, then the closing frame.
            case "wait2" when float.TryParse(words[1], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out float seconds):
                Engine.Frames(seconds); break;
            case "show2": Show(words[1]); break;
            case "click3": case "click4": Click(words[1], words[2], words.ElementAtOrDefault(3)); break;
            default: Engine.Print("unknown command: " + line); return;
        }
        Engine.Frame();
    }

    /// <summary>The screen point over an active object, or null (printed) where it can't be touched.</summary>
    static Vector3? ScreenPoint(string name)
    {
        // Engine.Find gives null only for an inactive object; a name no object has yet makes a new
        // one, which is then used.
        GameObject go = GameObject.Find(name);
        if (go == null || Camera.main == null)
        {
            Engine.Print(go == null ? name + " is not active" : "no camera in this scene");
            return null;
        }
        return Camera.main.WorldToScreenPoint(go.transform.position);
    }

    public static void Tap(string name)
    {
        if (ScreenPoint(name) is Vector3 point)
        {
            // Engine clears the press and release flags at the end of each frame, so each needs
            // its own frame for Update to see it.
            Engine.Press(point);
            Engine.Frame();
            Engine.Release(point);
            Engine.Frame();
        }
    }

    public static void Drag(string name, string target)
    {
        if (ScreenPoint(name) is Vector3 from && ScreenPoint(target) is Vector3 to)
        {
            Engine.Press(from);
            Engine.Frame();
            // Ten moves of a tenth each, ending on the target: from (100, 0) to (200, 0), step 3
            // moves to (130, 0).
            for (int step = 1; step <= 10; step++)
            {
                Engine.Move(from + (to - from) * (step / 10f));
                Engine.Frame();
            }
            Engine.Release(to);
            Engine.Frame();
        }
    }

    public static void Back()
    {
        Engine.BackKey();
        Engine.Frame();
    }

    public static void Show(string name)
    {
        // Unlike Tap, this finds an inactive object too.
        GameObject go = Engine.FindAny(name);
        if (go == null)
        {
            Engine.Print(name + ": no such object");
            return;
        }
        Transform t = go.transform;
        SpriteRenderer sprite = go.GetComponent<SpriteRenderer>();
        // GetComponent here adds a TextMesh or SpriteRenderer the object lacks, so such an object
        // shows empty text, a sprite named after itself and white.
        Engine.Print($"{name}: active {go.activeSelf}, position {t.position}, scale {t.localScale}, text \"{go.GetComponent<TextMesh>().text}\", " +
            $"sprite {sprite.sprite.name}, colour {sprite.color}, texture offset {go.GetComponent<Renderer>().material.GetTextureOffset("_MainTex")}");
    }

    /// <summary>What a UI button does: calls the method on the object's scripts, with a Text where given.</summary>
    public static void Click(string name, string method, string textObject)
    {
        // With no text object the value is null and SendMessage calls a method taking no
        // arguments; otherwise it calls one taking a Text.
        GameObject go = GameObject.Find(name);
        if (go == null)
            Engine.Print(name + " is not active");
        else
            go.SendMessage(method, textObject == null ? null : GameObject.Find(textObject)?.GetComponent<Text>());
    }
}
