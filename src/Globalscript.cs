/// <summary>
/// Static current level, 1 by default, and score, readable from any class.
/// </summary>
public class Globalscript
{
    public static int currentlevel = 1;
    public static float Score;
}
