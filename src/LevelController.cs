/// <summary>
/// The level being played, kept across scene loads; PreviousLevel is the level just passed.
/// </summary>
public class LevelController : CrossSceneSingelton<LevelController>
{
    public int CurrentLevel = 1;

    public int PreviousLevel
    {
        get { return CurrentLevel - 1; }
    }
}
