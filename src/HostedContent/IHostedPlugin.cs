/*
 * Defines what a plug-in built by IHostedPluginFactory.CreatePlugin gives the host: a WPF element
 * to embed and a Shutdown call.
 */
using System.Windows;

namespace NationalInstruments.InstrumentFramework.HostedContent
{
    /// <summary>
    /// Interface describing a Hosted Plug-in.
    /// </summary>
    public interface IHostedPlugin
    {
        /// <summary>
        /// <para>Returns the content of the plug-in.</para>
        /// </summary>
        /// <returns> Returns the plug-in content. </returns>
        FrameworkElement HostedContent
        {
            // Read-only, so the host can read the element but cannot replace it.
            get;
        }

        /// <summary>
        /// <para>Shuts down the plug-in.</para>
        /// </summary>
        /// <returns> Returns none. </returns>
        void Shutdown();
    }
}
