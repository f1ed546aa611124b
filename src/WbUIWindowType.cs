/// <summary>
/// UI window kinds; implicit values start at 0, with Unknown last at 10.
/// </summary>
public enum WbUIWindowType
{
    AchievementWindow,
    MessageWindow,
    ConfirmWindow,
    DialogueWindow,
    PopupWindow,
    LevelUpWindow,
    RatingWindow,
    MissionResultsWindow,
    MissionStartWindow,
    RequirementsWindow,
    Unknown
}
