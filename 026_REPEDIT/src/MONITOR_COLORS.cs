namespace REPEDIT
{
    /// <summary>
    /// Slots of a monitor's colour scheme as read from the configuration: two alternating grid row
    /// back colours, the background colour and the foreground (text) colour.
    /// </summary>
    public enum MONITOR_COLORS
    {
        GRID_BACK1_COLOR = 0,
        GRID_BACK2_COLOR = 1,
        BACK_COLOR = 2,
        FORE_COLOR = 3
    }
}
