namespace SmartAudio.Galmerex.Controls
{
    public delegate void CommitValueHandler(FormattedSlider slider, double value);
    public delegate string GetToolTipText();
}
