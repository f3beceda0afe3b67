/// <summary>
/// Public static flags that any code can set or read to mark the current game phase, such as pause,
/// revive or bonus round.
/// </summary>
public static class GlobalData
{
    public static bool isToStart;
    public static bool isInGamePlay;
    public static bool isGameOver;
    public static bool isToCheckHit;
    public static bool isInPause;
    public static bool isInTutorial;
    public static bool isInRevive;
    public static bool isInBonusRound;
}
