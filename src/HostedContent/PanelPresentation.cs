namespace NationalInstruments.InstrumentFramework.HostedContent
{
    /// <summary> 
    /// Presentation of Hosted contents.
    /// </summary>
    public enum PanelPresentation
    {
        /// <summary> 
        /// No presentation.
        /// </summary>
        None,

        /// <summary> 
        /// Configuration alongside visualization.
        /// </summary>
        ConfigurationWithVisualization,

        /// <summary>
        /// Configuration without visualization.
        /// </summary>
        ConfigurationOnly
    }
}
