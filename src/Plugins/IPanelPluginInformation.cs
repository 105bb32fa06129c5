/*
 * Defines the read-only view of a panel plugin's export metadata that PanelPluginAttribute fills
 * in. MEF can map an export's metadata onto this interface by property name, so the host reads
 * display name, unique name, group, type and supported presentations without creating the plugin
 * factory. Properties marked with DefaultValue may be missing from an export's metadata and still
 * yield a usable view.
 */
using System.ComponentModel;
using System.ComponentModel.Composition;

namespace NationalInstruments.InstrumentFramework.Plugins
{
    /// <summary>
    /// An attribute that must be implemented by every panel plugin instance.
    /// This information is used by the designer hosting the plugin panel and can be overridden
    /// when the plugin instance communicates with the hosting designer.
    /// </summary>
    public interface IPanelPluginInformation
    {
        /// <summary>
        /// Gets the name to display to user.
        /// </summary>
        string DisplayName
        {
            get;
        }

        /// <summary>
        /// Gets unique name of the plugin. Instrument Designer uses this
        /// information in the panel file to determine which plugin is used to
        /// create the instance.
        /// </summary>
        /// <value>A locale-independent string.</value>
        string UniqueName
        {
            get;
        }

        /// <summary>
        /// Gets the name of the group that this plugin belongs to. Plugins with
        /// similar group name will be grouped together in UI.
        /// </summary>
        /// <value>A locale-independent string which specifies the name of the group.</value>
        [DefaultValue(PanelPluginAttribute.DefaultGroupName)]
        string GroupName
        {
            // DefaultValue lets MEF build this view even when an export's metadata lacks
            // GroupName, supplying PanelPluginAttribute.DefaultGroupName instead.
            get;
        }

        /// <summary>
        /// Gets the name of plugin panel type. When this dll is referenced by PnP V2 plugins,
        /// this property becomes PnPPanelType.
        /// </summary>
        [DefaultValue(PanelPluginAttribute.DefaultPanelType)]
        string PanelType
        {
            // PanelType is likewise optional in the metadata and falls back to
            // PanelPluginAttribute.DefaultPanelType.
            get;
        }

        /// <summary>
        /// Gets the presentation or presentations supported by the plugin.
        /// </summary>
        PanelPresentation SupportedPresentations
        {
            // With no DefaultValue, an export must supply this value or it will not match this
            // view.
            get;
        }
    }
}
