using System;

namespace NationalInstruments.InstrumentFramework.Plugins
{
    /// <summary>
    /// For plugins that support multiple presentations, indicates the
    /// different presentations that the plugin supports.
    /// </summary>
    [Flags]
    public enum PanelPresentation
    {
        /// <summary>
        /// No presentation.
        /// </summary>
        None = 0x0,

        /// <summary>
        /// A combination presentation containing both configuration environment and visualization.
        /// </summary>
        ConfigurationWithVisualization = 0x01,

        /// <summary>
        /// A configuration only presentation.
        /// </summary>
        ConfigurationOnly = 0x02,
    }
}
