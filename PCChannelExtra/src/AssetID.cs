/// <summary>
/// An asset reference: the bundle and the asset inside it.
/// </summary>
[System.Serializable]
public struct AssetID
{
    public string BundleName;
    public string AssetName;
}
