/*
 * Adds edge names to Rect and index-style helpers to List, most of which pass straight through to
 * List members. The SetSizeN overloads and SetSize clear the list and refill it, while ReSize only
 * appends.
 */
using UnityEngine;
using System.Collections.Generic;
using Random = UnityEngine.Random;

public static class ExtensionMethods {
    //Set um eine ansprache zu vereinfachen

    //rect für Koordinaten
    public static float top(this Rect rect)
    {
        // yMin is the upper edge only in GUI coordinates, where y grows downward.
        return rect.yMin;
    }

    public static float right(this Rect rect)
    {
        return rect.xMax;
    }

    public static float left(this Rect rect)
    {
        return rect.xMin;
    }

    public static float bottom(this Rect rect)
    {
        return rect.yMax;
    }

    //List Funktionen

    public static void SetAt<T>(this List<T> list, int i, T item)
    {
        list[i] = item;
    }

    public static void SetAt<T>(this List<T> list, uint i, T item)
    {
        // A value above int.MaxValue becomes negative after the cast, and the indexer then throws.
        list[(int) i] = item;
    }

    /// <summary>
    /// If both arguments are the same list, Clear empties it before the loop, so the result is
    /// empty.
    /// </summary>
    public static void Copy<T>(this List<T> list, List<T> listC)
    {
        list.Clear();
        for (int g = 0; g < listC.Count; g++)
        {
            list.Add(listC[g]);
        }
    }

    public static int GetSize<T>(this List<T> list)
    {
        return list.Count;
    }

    public static T GetAt<T>(this List<T> list, int i)
    {
        return list[i];
    }

    public static T GetAt<T>(this List<T> list, uint i)
    {
        return list[(int) i];
    }

    public enum LTyp{inte,Liga}

    /// <summary>
    /// Each copy goes to the next index, so inserting x twice at 1 into [a, b] gives [a, x, x, b].
    /// An Anzahl of zero or less inserts nothing.
    /// </summary>
    public static void InsertAt<T>(this List<T> list, int i, T item ,int Anzahl = 1)
    {
        for(var v = 0; v< Anzahl; v++)
            list.Insert(i+v, item);
    }

    public static void Append<T>(this List<T> list, List<T> listzwei)
    {
        list.AddRange(listzwei);
    }


    public static void SetSizeN(this List<byte> list, int Anzahl)
    {
        list.Clear();
        for (var v = 0; v < Anzahl; v++)
            list.Add(0);
    }

    public static void SetSizeN(this List<ushort> list, int Anzahl)
    {
        list.Clear();
        for (var v = 0; v < Anzahl; v++)
            list.Add(0);
    }

    public static void SetSizeN(this List<uint> list, int Anzahl)
    {
        list.Clear();
        for (var v = 0; v < Anzahl; v++)
            list.Add(0);
    }

    public static void SetSizeN(this List<int> list, int Anzahl)
    {
        list.Clear();
        for (var v = 0; v < Anzahl; v++)
            list.Add(0);
    }

    public static void SetSizeN(this List<string> list, int Anzahl)
    {
        list.Clear();
        for (var v = 0; v < Anzahl; v++)
            list.Add("");
    }

    /// <summary>
    /// For a reference type, every slot holds the same object.
    /// </summary>
    public static void SetSize<T>(this List<T> list, int Anzahl, T item)
    {
        list.Clear();
        for (var v = 0; v < Anzahl; v++)
            list.Add(item);
    }

    /// <summary>
    /// Existing items are kept and the list never shrinks. With Count 3 and Anzahl 5, two items are
    /// added; with Anzahl 2, nothing changes.
    /// </summary>
    public static void ReSize<T>(this List<T> list, int Anzahl, T item)
    {
        for (var v = list.Count; v < Anzahl; v++)
            list.Add(item);
    }

    public static void RemoveAll<T>(this List<T> list)
    {
        list.Clear();
    }

    /// <summary>
    /// Removes anzahl items starting at i. A call with one argument still binds to List's own
    /// RemoveAt.
    /// </summary>
    public static void RemoveAt<T>(this List<T> list, int i, int anzahl)
    {
        list.RemoveRange(i,anzahl);
    }

}
