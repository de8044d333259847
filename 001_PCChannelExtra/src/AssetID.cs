/// <summary>
/// An asset reference: the bundle and the asset inside it.
/// </summary>
public struct AssetID
{
    public string BundleName;
    public string AssetName;
}
