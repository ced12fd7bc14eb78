/// <summary>
/// Mission state shared by the scripts; statics survive scene loads, so ResetValues clears them.
/// </summary>
public static class StaticVariables
{
    public static int character, characterMask, cameras, stealAll, enemyKilled, coins, doorNumber;
    public static bool missionSuccess, missionFail, timeStop, isOpenDoubleDoor, isFadeIn, isExit;

    // Keeps isExit, set by Success.Finish just before, and the outfit, read from PlayerPrefs.
    public static void ResetValues()
    {
        cameras = 0;
        stealAll = 0;
        enemyKilled = 0;
        coins = 0;
        doorNumber = 0;
        missionSuccess = false;
        missionFail = false;
        timeStop = false;
        isOpenDoubleDoor = false;
        isFadeIn = false;
    }
}
