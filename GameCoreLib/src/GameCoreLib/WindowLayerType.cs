namespace GameCoreLib
{
    /// <summary>
    /// The layer a window opens on, from the bottom up: permanent parts of the screen (main city,
    /// joystick), full windows, modal windows over them, and tips over everything.
    /// </summary>
    public enum WindowLayerType
    {
        Permanent,
        PrimaryWindow,
        ModalWindow,
        Tips
    }
}
