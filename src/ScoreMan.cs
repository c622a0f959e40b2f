public class ScoreMan
{
    //Videos watched
    public static int score;
}
