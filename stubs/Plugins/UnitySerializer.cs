// Stand-in for the UnitySerializer plug-in (byte reader for the world file): reads ints and floats
// the way LoadClass's save code writes them, with BitConverter (4 bytes each, the machine's byte
// order, little-endian on every target), one value after the other from the start of the buffer.
using System;

public class UnitySerializer
{
    private readonly byte[] byteArray;
    private int index;

    public UnitySerializer(byte[] ByteArray)
    {
        byteArray = ByteArray;
        index = 0;
    }

    public int DeserializeInt()
    {
        int wert = BitConverter.ToInt32(byteArray, index);
        index += 4;
        return wert;
    }

    public float DeserializeFloat()
    {
        float wert = BitConverter.ToSingle(byteArray, index);
        index += 4;
        return wert;
    }
}
