namespace NationalInstruments.InstrumentFramework.Plugins
{
    /// <summary>
    /// Interface definition for a panel plugin factory.
    /// </summary>
    /// <remarks>
    /// The panel plugin has this effect:
    /// <list type="Bullet">
    /// <listheader><description>
    /// Provides panel content to be displayed in compile/public panel.
    /// </description>
    /// </listheader>
    /// <item><description>Display some configuration UI to edit parameters used to configure the
    ///  instrument, both at configuration time or at in runtime.
    ///  </description></item>
    ///  </list>
    ///  <para/>
    /// A plugin panel instance can be in one of these modes:
    /// <list type="Bullet">
    /// <item><description>Edit Mode</description>
    /// <description>
    /// To input values that does not directly control the instrument.
    /// </description></item>
    /// <item><description>Configuration Mode</description>
    /// <description>
    /// To input values that controls the instrument, but only does so when
    /// the instrument has already been brought into a state where configuration becomes possible.
    /// </description></item>
    /// <item><description>Operation Mode</description>
    /// <description>
    /// To input values that directly controls the instrument, but doesn't change the
    /// state of the instrument.
    /// </description></item>
    /// </list>
    /// <para/>
    /// All modes are usually achieved through one panel UI, but a plugin can support
    /// a subset of all modes. <see cref="IPanelPlugin"/> explains more.
    /// </remarks>
    public interface IPanelPluginFactory
    {
        /// <summary>
        /// Creates a configuration UI for the plugin.
        /// </summary>
        /// <param name="editTimeConfiguration">Plugin's configuration saved in the panel
        /// configuration files. This configuration is passed in by Instrument Framework.</param>
        /// <param name="runTimeConfiguration">Plugin's configuration saved in the panel
        /// configuration files. This configuration is passed in by Instrument Framework.</param>
        /// <param name="updateConfigurationDelegate">A delegate to update plugin's configuration,
        /// if the plugin supports configuration, through the panel configuration.</param>
        /// <param name="requestedPresentation">Indicate how this panel is being hosted.</param>
        /// <returns>An instance of panel plugin.</returns>
        /// <remarks>
        /// If <see cref="IPanelPlugin"/> implements IDisposable, Instrument Framework will
        /// call the associated methods when appropriate.
        /// </remarks>
        IPanelPlugin CreatePlugin(string editTimeConfiguration, string runTimeConfiguration, UpdateConfigurationDelegate updateConfigurationDelegate, PanelPresentation requestedPresentation);
     }
}
