namespace LorsaZo.Entwicklung.Grafik.ControlManaging {
    /// <summary>
    /// This enum represents the possible layout options of Controls.
    /// </summary>
    public enum Layout { None, Stretch, AutoSize };
}
