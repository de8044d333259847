using System.Collections.Generic;

/// <summary>
/// State of the runtime debug GUI: whether it is open, the game speed chosen in it and the
/// objects loaded so far, listed by bundle and asset. The licence is unchecked here, so the GUI
/// stays closed.
/// </summary>
public class RuntimeGUIMgr : Nirvana.Singleton<RuntimeGUIMgr>
{
    private readonly List<KeyValuePair<string, UnityEngine.Object>> loadedObjects = new List<KeyValuePair<string, UnityEngine.Object>>();
    private bool licenseChecked;
    private bool isOpening;
    private int gameSpeed = 1;

    public bool IsGUIOpening()
    {
        return licenseChecked && isOpening;
    }

    public int GetGameSpeed()
    {
        return gameSpeed;
    }

    public void OnLoadObject(string bundleName, string assetName, UnityEngine.Object obj)
    {
        loadedObjects.Add(new KeyValuePair<string, UnityEngine.Object>(bundleName + "/" + assetName, obj));
    }

    public bool GetLicenseChecked()
    {
        return licenseChecked;
    }
}
