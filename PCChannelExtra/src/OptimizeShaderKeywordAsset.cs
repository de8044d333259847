using UnityEngine;

/// <summary>
/// The reduced keyword set of the game's shaders: keywords are switched by name, or by their index
/// in the asset's list.
/// </summary>
public class OptimizeShaderKeywordAsset : ScriptableObject
{
    [SerializeField]
    private string[] keywords = new string[0];

    private static OptimizeShaderKeywordAsset instance;

    /// <summary>
    /// Loaded once from Resources "OptimizeShaderKeywordAsset"; an empty list when the build has none.
    /// </summary>
    public static OptimizeShaderKeywordAsset Instance
    {
        get
        {
            if (null == instance)
            {
                instance = Resources.Load<OptimizeShaderKeywordAsset>("OptimizeShaderKeywordAsset");
                if (null == instance)
                    instance = CreateInstance<OptimizeShaderKeywordAsset>();
            }
            return instance;
        }
    }

    public static void ClearInstance()
    {
        instance = null;
    }

    private static string GetKeyword(int index)
    {
        string[] list = Instance.keywords;
        return null != list && index >= 0 && index < list.Length ? list[index] : null;
    }

    public static void EnableKeyword(Material material, string keyword, bool enable)
    {
        if (null == material || string.IsNullOrEmpty(keyword))
            return;
        if (enable)
            material.EnableKeyword(keyword);
        else
            material.DisableKeyword(keyword);
    }

    public static void EnableKeyword(Material material, int index, bool enable)
    {
        EnableKeyword(material, GetKeyword(index), enable);
    }

    public static void DisableKeyword(Material material, string keyword)
    {
        EnableKeyword(material, keyword, false);
    }

    public static void DisableKeyword(Material material, int index)
    {
        EnableKeyword(material, GetKeyword(index), false);
    }

    /// <summary>
    /// Turns off the post effects ActorRender and its effects switch on.
    /// </summary>
    public static void DisablePostEffect(Material material)
    {
        DisableKeyword(material, "NormalGray");
        DisableKeyword(material, "MultiColor");
        DisableKeyword(material, "Dissolve");
    }
}
