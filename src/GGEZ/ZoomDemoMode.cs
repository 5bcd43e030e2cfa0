namespace GGEZ {
    /// <summary>
    /// Three named modes in the GGEZ namespace; no script uses them.
    /// </summary>
    public enum ZoomDemoMode {
        Bubbling,
        Shimmering,
        Marching
    }
};
