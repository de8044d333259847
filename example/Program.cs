using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Does the engine's part: builds the scene root GameRoot looks up by name, adds GameRoot and runs
/// the frame loop until the program quits or the frame count given as the first argument passes.
/// </summary>
public static class Program
{
    public static int Main(string[] args)
    {
        int maxFrames = args.Length > 0 ? int.Parse(args[0]) : 600;

        var root = new GameObject("GameRoot");
        var uiCamera = new GameObject("UICamera");
        uiCamera.tag = "UICamera";
        uiCamera.AddComponent<Camera>();
        uiCamera.transform.SetParent(root.transform);
        var uiLayer = new GameObject("UILayer");
        uiLayer.transform.SetParent(root.transform);
        var snapShot = new GameObject("SnapShotBackground");
        snapShot.AddComponent<RawImage>();
        snapShot.transform.SetParent(uiLayer.transform);
        // The profile window's view, shipped as a Resources prefab; profile_window=1 opens it.
        var profileWindow = UnityEngine.Object.Instantiate(Resources.Load<GameObject>("prefabs/profilewindow/ProfileWindow"), uiLayer.transform);
        profileWindow.name = "ProfileWindow";
        var mainCamera = new GameObject("MainCamera");
        mainCamera.tag = "MainCamera";
        mainCamera.AddComponent<Camera>();

        root.AddComponent<GameRoot>();
        int frames = EngineLoop.Run(maxFrames);
        Console.WriteLine("frames run: " + frames);
        // Destroying the scene runs GameRoot's exit hooks when the frame count ended the run.
        EngineLoop.Reset();
        return 0;
    }
}
