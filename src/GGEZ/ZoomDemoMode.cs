namespace GGEZ {
    /// <summary>
    /// Three named modes in the GGEZ namespace; nothing shown here uses them.
    /// </summary>
    public enum ZoomDemoMode {
        Bubbling,
        Shimmering,
        Marching
    }
};
