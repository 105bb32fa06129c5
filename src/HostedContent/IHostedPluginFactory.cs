namespace NationalInstruments.InstrumentFramework.HostedContent
{
    /// <summary>
    /// Interface for using a factory to create a UI plug-in to be embedded in a configuration dialog.
    /// </summary>
    public interface IHostedPluginFactory
    {
        /// <summary>
        /// <para>Creates the Hosted Plugin.</para>
        /// </summary>
        /// <param name="editTimeConfiguration">Edit-time configuration string, contains the Hosted 
        /// Plug-in custom configuration.</param>
        /// <param name="runTimeConfiguration">Run-time configuration string, contains additional
        /// Instrument Framework configuration.</param>
        /// <param name="updateConfigurationDelegate">Delegate to call to update the configuration 
        /// string.</param>
        /// <param name="requestedPresentation">Requested presentation.</param>
        /// <returns> Returns a reference to the created plug-in.</returns>
        IHostedPlugin CreatePlugin(string editTimeConfiguration, string runTimeConfiguration,
            UpdateConfigurationDelegate updateConfigurationDelegate, PanelPresentation requestedPresentation);
    }
}
