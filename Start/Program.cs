// The start: runs the game as the Unity player would (filled in by the start issue).
public static class Program
{
    public static int Main(string[] args)
    {
        return 0;
    }
}
