using System;
using System.Windows;

namespace NationalInstruments.InstrumentFramework.Plugins
{
    /// <summary>
    /// Interface of the panel plugin.
    /// </summary>
    /// <remarks>:
    /// This interface is the plugin instance created by a <see cref="IPanelPluginFactory"/>.
    /// Instrument Framework will host the panel. To raise events that instrument designer
    /// already knows about through the panel file, please use the event provider as documented
    /// in <see cref="PanelPluginAttribute"/>.
    /// </remarks>
    public interface IPanelPlugin
    {
        /// <summary>
        /// Returns the element to display in the panel.
        /// </summary>
        /// <value>The FrameworkElement to display.</value>
        /// <remarks>
        /// If <see cref="IPanelPlugin"/> implements IDisposable or IChangeIdentity, 
        /// Instrument Framework will call the associated methods when appropriate.
        /// </remarks>
        FrameworkElement PanelContent { get; }

        /// <summary>
        /// Shut downs the plugin. Called from Instrument Framework when
        /// the plugin instance is no longer to be used. All resources held by plugin should be
        /// released.
        /// </summary>
        void Shutdown();
    }
}
