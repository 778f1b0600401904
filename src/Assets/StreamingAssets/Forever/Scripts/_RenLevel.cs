/// <summary>
/// One Ren level, with integer NextLevel_BV and Money plus float offset and skill.
/// </summary>
public class _RenLevel 
{
    public int NextLevel_BV { get; set; }
    public float NextLevelOffset { get; set; }
    public float Skill { get; set; }
    public int Money { get; set; }
}
