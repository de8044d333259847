/*
 * Pairs a string with an int for use as a key, with an equality comparer that matches both fields
 * and combines their hashes.
 */
using System.Collections.Generic;

public struct String_Int_Key
{ 
    public string strValue;
    public int intValue;

    public String_Int_Key(string strValue,int intValue)
    {
        this.strValue = strValue;
        this.intValue = intValue;
    }
}

public class String_Int_Comparer : IEqualityComparer<String_Int_Key>
{
    private static volatile String_Int_Comparer defaultComparer;

    /// <summary>
    /// Creates the shared comparer on first access and returns the same instance afterwards.
    /// </summary>
    public static String_Int_Comparer Default
    {
        get
        {
            if (defaultComparer == null)
            {
                defaultComparer = new String_Int_Comparer();
            }
            return defaultComparer;
        }
    }

    public bool Equals(String_Int_Key x, String_Int_Key y)
    {
        return x.strValue == y.strValue && x.intValue == y.intValue;
    }

    public int GetHashCode(String_Int_Key obj)
    {
        // strValue must not be null here, because its GetHashCode is called directly. The XOR
        // mixes both hashes.
        return obj.strValue.GetHashCode() ^ obj.intValue.GetHashCode();
    }
}
