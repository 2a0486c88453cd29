// The scenes' set-up, as the Unity scenes hold it: the game's scripts on their objects. The stand-in
// makes every other object when a script looks it up. The host and the tests start scenes here.
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>The first scene: GeneralManager and AndroidInApp, which outlive every load.</summary>
    public const string First = "Intro";

    /// <summary>
    /// Each set-up runs from Engine.LoadScene after every object not kept by DontDestroyOnLoad has
    /// been removed.
    /// </summary>
    public static void Register()
    {
        Engine.Scenes[First] = () =>
        {
            // A looping source counts as playing from Play onward until it is stopped.
            foreach (string music in new[] { "FarmBackgroundMusic", "ForestBackgroundMusic", "JungleBackgroundMusic", "SeaBackgroundMusic" })
                new GameObject(music).AddComponent<AudioSource>().loop = true;
            new GameObject("GeneralManager").AddComponent<GeneralManager>();
            new GameObject("AndroidInApp").AddComponent<AndroidInApp>();
        };
        Engine.Scenes["Preload"] = () => new GameObject("Preload").AddComponent<Preload>();
        Engine.Scenes["Loading"] = () => new GameObject("Loading").AddComponent<Loading>();
        Engine.Scenes["MainScene"] = () =>
        {
            GameObject camera = MainCamera();
            // With no collider, this object is left out of raycasts and collisions.
            GameObject touch = new GameObject("PartikliTouch") { HasCollider = false };
            touch.AddComponent<ParticleSystem>();
            // The script wakes inside AddComponent, before this assignment, so Awake sees
            // PartikliTouch unset; Start, a frame later, sees it.
            camera.AddComponent<ButtonsScript>().PartikliTouch = touch.transform;
            // Children of the canvas are active only while it is, since activity follows the
            // parent.
            GameObject canvas = new GameObject("CanvasPrivacyPolicy");
            new GameObject("PrivacyPolicy").AddComponent<OpenPrivacyPolicyScript>().CanvasPrivacyPolicy = canvas;
            new GameObject("ClosePrivacyPolicy").AddComponent<ClosePrivacyPolicyScript>().transform.parent = canvas.transform;
            new GameObject("PrivacyPolicyLink").AddComponent<PrivacyPolicyScript>().transform.parent = canvas.transform;
            Text url = new GameObject("PrivacyPolicyUrl").AddComponent<Text>();
            url.text = "https://example.com/privacy-policy";
            url.transform.parent = canvas.transform;
            new GameObject("SeaLayer1").AddComponent<ParallaxBackground1>();
            new GameObject("SeaLayer2").AddComponent<ParallaxBackground2>();
            new GameObject("SeaLayer3").AddComponent<ParallaxBackground3>();
        };
        Engine.Scenes["PuzzleGame"] = () =>
        {
            MainCamera();
            new GameObject("DragRecognizer").AddComponent<DragRecognizer>();
            new GameObject("PositionAndObjects").AddComponent<PositionAndObjects>();
            for (int i = 1; i <= 5; i++)
            {
                GameObject piece = new GameObject("ObjekatZaPrevlacenje" + i);
                // A scale of 2.2 makes the piece's box 2.2 units a side for drags and overlaps.
                piece.transform.localScale = Vector3.one * 2.2f;
                // Kept inactive while the script is added, so its Awake waits for SetActive(true),
                // after DragObject is set.
                piece.SetActive(false);
                piece.AddComponent<PuzzleGame>().DragObject = piece;
                piece.SetActive(true);
            }
            // Five plain objects, each with a unit box collider at its own place.
            for (int i = 1; i <= 5; i++)
                new GameObject("Ram" + i);
        };
    }

    static GameObject MainCamera()
    {
        // The name is what Camera.main looks up; at z -10, rays from the screen start in front of
        // objects at z 0 and run along +z.
        GameObject camera = new GameObject("Main Camera") { HasCollider = false };
        camera.AddComponent<Camera>();
        camera.transform.position = new Vector3(0, 0, -10);
        return camera;
    }
}
