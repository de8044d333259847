using System.IO;

public static class FilesUtility
{
    /// <summary>
    /// Writes the text, creating the folder first.
    /// </summary>
    public static void WriteAllText(string path, string content)
    {
        string dir = Path.GetDirectoryName(path);
        if (!string.IsNullOrEmpty(dir))
            Directory.CreateDirectory(dir);
        File.WriteAllText(path, content);
    }
}
