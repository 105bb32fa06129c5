/*
 * Describes the metadata a hosted plug-in export carries: two names and the panel presentations it
 * supports. HostedPluginAttribute implements this interface, so the values given to its
 * constructor are the ones read here.
 */
using System.Collections.Generic;

namespace NationalInstruments.InstrumentFramework.HostedContent
{
    /// <summary>
    /// Interface for Hosted Plug-ins.
    /// </summary>
    public interface IHostedPluginInformation
    {
        /// <summary>
        /// <para>Gets the name of the plugin.</para>
        /// </summary>
        /// <returns> Returns the display name for the plug-in. </returns>
        string DisplayName
        {
            // Two plug-ins may share this name; UniqueName tells them apart.
            get;
        }

        /// <summary>
        /// <para>Gets the unique name for the plug-in.</para>
        /// </summary>
        /// <returns> Returns the unique name for the plug-in. </returns>
        string UniqueName
        {
            get;
        }

        /// <summary>
        /// <para>Gets the supported presentations for the plug-in.</para>
        /// </summary>
        /// <returns> Returns the presentations supported by the hosted plugin. </returns>
        IEnumerable<PanelPresentation> SupportedPresentations
        {
            // For HostedPluginAttribute this is the array passed to its constructor.
            get;
        }
    }
}
