using UnityEngine;

public static class MiscUtilities
{
    /// <summary>
    /// Fisher-Yates shuffle of the whole array.
    /// </summary>
    public static void Shuffle<T>(T[] array)
    {
        for (int i = array.Length - 1; i > 0; i--)
        {
            int j = Random.Range(0, i + 1);
            T t = array[i];
            array[i] = array[j];
            array[j] = t;
        }
    }

    /// <summary>
    /// Fills the first count slots with elements drawn at random from indices 0..lastIndex.
    /// </summary>
    public static void PartialShuffle<T>(T[] array, int count, int lastIndex)
    {
        for (int i = 0; i < count && i < lastIndex; i++)
        {
            int j = Random.Range(i, lastIndex + 1);
            T t = array[i];
            array[i] = array[j];
            array[j] = t;
        }
    }
}
