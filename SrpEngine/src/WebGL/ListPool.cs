using System.Collections.Generic;

/// <summary>
/// Pool of lists; a released list is cleared.
/// </summary>
public static class ListPool<T>
{
    private static readonly Stack<List<T>> stack = new Stack<List<T>>();

    public static List<T> Get()
    {
        return stack.Count == 0 ? new List<T>() : stack.Pop();
    }

    public static void Release(List<T> toRelease)
    {
        toRelease.Clear();
        stack.Push(toRelease);
    }
}
