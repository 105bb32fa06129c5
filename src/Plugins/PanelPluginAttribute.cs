/*
 * Exports the decorated class to MEF under the IPanelPluginFactory contract and, being a
 * MetadataAttribute, publishes its five public properties as export metadata. The host can read
 * that metadata through the IPanelPluginInformation view, which this attribute also implements, to
 * list, group and pick panels before any factory is created. All values are fixed in the
 * constructor and exposed through getter-only properties. Equals and GetHashCode compare those
 * same five values, so two attributes built with identical arguments count as equal.
 */
using System;
using System.ComponentModel.Composition;

namespace NationalInstruments.InstrumentFramework.Plugins
{
    /// <summary>
    /// Marks a class as a panel plugin factory for Instrument Framework.
    /// </summary>
    /// <remarks>The panel plugin factory must implement
    /// <see cref="IPanelPluginFactory"/> interface. In addition, each plugin instance of panel
    /// plugin must implment <see cref="IPanelPlugin"/> interface.</remarks>
    [MetadataAttribute]
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public sealed class PanelPluginAttribute : ExportAttribute, IPanelPluginInformation
    {
        /// <summary>
        /// Constructs a new <see cref="PanelPluginAttribute"/> class.
        /// </summary>
        /// <param name="displayName">Name to display to user.</param>
        /// <param name="uniqueName">The locale-invariant name of the panel. This name is used
        /// to generate a unique identifier for this type of panel.<para/>
        /// The "Unique Name" is the unique part of the unique identifier of the panel.
        /// The unique identifier for the panel has the form Provider_UniqueName.DefaultExtension
        /// and the uniquifier for the panel has the form Provider_UniqueName.
        /// If this panel is exported to a non-replaceable panel file, the unique identifier
        /// should also uniquely denote this panel in that panel file.</param>
        /// <param name="groupName">The group name that panel belongs to. Panels with the
        /// same group name will be grouped together in UI.</param>
        public PanelPluginAttribute(string displayName, string uniqueName, string groupName, string panelType, PanelPresentation supportedPresentations)
            : base(typeof(IPanelPluginFactory))
        {
            // Arguments are stored as given with no null or empty checks; a null string is
            // accepted here but makes GetHashCode throw later.
            this.DisplayName = displayName;
            this.UniqueName = uniqueName;
            this.GroupName = groupName;
            PanelType = panelType;
            SupportedPresentations = supportedPresentations;
        }

        /// <summary>
        /// Gets the name to display to user.
        /// </summary>
        public string DisplayName
        {
            // Getter-only auto-properties can be assigned only in the constructor, so every value
            // stays fixed once the attribute exists.
            get;
        }

        /// <summary>
        /// Gets the presentation or presentations supported by the plugin.
        /// </summary>
        public PanelPresentation SupportedPresentations
        {
            // PanelPresentation is a Flags enum, so one value can carry several presentations, for
            // example ConfigurationWithVisualization | ConfigurationOnly gives 0x03.
            get;
        }

        /// <summary>
        /// Gets unique name of the plugin. Instrument Designer uses this
        /// information in the panel file to determine which plugin is used to
        /// create the instance.
        /// </summary>
        /// <value>A locale-independent string.</value>
        public string UniqueName
        {
            // Kept locale-independent because a saved panel file stores it to find the plugin
            // again when the panel is recreated.
            get;
        }

        /// <summary>
        /// Gets the name of the group that this plugin belongs to. Plugins with
        /// similar group name will be grouped together in UI.
        /// </summary>
        /// <value>A locale-independent string which specifies the name of the group.</value>
        public string GroupName
        {
            get;
        }

        /// <summary>
        /// Satisfies IPanelPluginInformation.PanelType, so it is published as export metadata like
        /// the other properties.
        /// </summary>
        public string PanelType
        {
            get;
        }

        /// <summary>
        /// Returns hash code.
        /// </summary>
        /// <returns>The hash code.</returns>
        public override int GetHashCode()
        {
            // XOR of the five member hashes; any of the four strings being null throws
            // NullReferenceException here. Equal attributes always hash alike because Equals
            // compares the same five values.
            return this.DisplayName.GetHashCode()
                ^ this.UniqueName.GetHashCode()
                ^ this.GroupName.GetHashCode()
                ^ PanelType.GetHashCode() 
                ^ SupportedPresentations.GetHashCode();
        }

        /// <summary>
        /// Returns a value indicating whether specified object is equals to this
        /// class.
        /// </summary>
        /// <param name="obj">The other object.</param>
        /// <returns>True if both objects are equals; false, otherwise.</returns>
        public override bool Equals(object obj)
        {
            // The as cast yields null both for a null argument and for any other type, and both
            // cases return false.
            var panelPluginAttribute = obj as PanelPluginAttribute;
            if (panelPluginAttribute == null)
                return false;

            // String equality is ordinal and case-sensitive, and flags compare as whole values, so
            // 0x03 does not equal 0x01.
            return DisplayName == panelPluginAttribute.DisplayName && UniqueName == panelPluginAttribute.UniqueName &&
                   GroupName == panelPluginAttribute.GroupName && PanelType == panelPluginAttribute.PanelType &&
                   SupportedPresentations == panelPluginAttribute.SupportedPresentations;
        }

        /// <summary>
        /// Default group name.
        /// </summary>
        public const string DefaultGroupName = "";
        /// <summary>
        /// The value is the same as DefaultGroupName.
        /// </summary>
        public const string DefaultPanelType = "";

    }
}
