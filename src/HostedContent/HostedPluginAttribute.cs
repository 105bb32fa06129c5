/*
 * Marks a class as a MEF export under the IHostedPluginFactory contract, so the class must
 * implement that factory interface. Because it is also a metadata attribute, its public properties
 * are published as export metadata in the shape of IHostedPluginInformation, letting importers
 * read names and presentations through that interface. A class can carry only one such attribute.
 * Equality uses the two names only.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;

namespace NationalInstruments.InstrumentFramework.HostedContent
{
    /// <summary>
    /// Attribute class for Hosted Plugins.
    /// </summary>
    [MetadataAttribute]
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public sealed class HostedPluginAttribute : ExportAttribute, IHostedPluginInformation
    {
        /// <summary>
        /// <para>Initializes a new instance of the 
        /// NationalInstruments.InstrumentFramework.HostedContent:HostedPluginAttribute class.</para>
        /// </summary>
        /// <param name="displayName"> Display name of the plugin.</param>
        /// <param name="uniqueName"> Unique name of the plugin, used to distinguish different 
        /// plugins if they have the same display name. </param>
        /// <param name="supportedPresentations"> Supported presentations. Enumeration containing
        /// the supported presentations.</param>
        public HostedPluginAttribute(string displayName, string uniqueName, PanelPresentation[] supportedPresentations)
            : base(typeof(IHostedPluginFactory))
        {
            // Arguments are stored unchecked; no null or empty test is made here.
            DisplayName = displayName;
            UniqueName = uniqueName;
            // The caller's array itself is kept, not a copy, so later changes to that array show
            // through SupportedPresentations.
            SupportedPresentations = supportedPresentations;
        }

        /// <summary>
        /// <para>Gets the display name for the plug-in.</para>
        /// </summary>
        /// <returns> Returns the display name for the plug-in. </returns>
        public string DisplayName
        {
            // These get-only auto-properties can be assigned only in the constructor.
            get;
        }

        /// <summary>
        /// <para>Gets the supported presentations.</para>
        /// </summary>
        /// <returns> Returns the supported presentations.</returns>
        public IEnumerable<PanelPresentation> SupportedPresentations
        {
            // Typed as IEnumerable, but the object returned is the array given to the constructor.
            get;
        }

        /// <summary>
        /// <para>Gets the unique name for the plug-in.</para>
        /// </summary>
        /// <returns> Returns the unique name for the plug-in. </returns>
        public string UniqueName
        {
            get;
        }

        /// <summary>
        /// <para>Returns a hash code for this instance.</para>
        /// </summary>
        /// <returns> A hash code for this instance, suitable for use in hashing 
        /// algorithms and data structures like a hash table. Returns the 
        /// <see cref="DisplayName"/> hash code xored with the <see cref="UniqueName"/> 
        /// hash code.
        /// </returns>
        public override int GetHashCode()
        {
            // Calls GetHashCode on both names, so each must be non-null or this throws
            // NullReferenceException.
            return DisplayName.GetHashCode() ^ UniqueName.GetHashCode();
        }

        /// <summary>
        /// <para>Compares equality with another object.</para>
        /// </summary>
        /// <returns> Returns true if the given object is of type HostedPluginAttribute and
        /// has the same unique name and display name as this instance. Returns false 
        /// otherwise. The supported presentations do not need to match. </returns>
        public override bool Equals(object obj)
        {
            // Using as gives null both for a null argument and for any object of another type, so
            // one test covers both.
            HostedPluginAttribute hostedPluginAttr = obj as HostedPluginAttribute;
            if (hostedPluginAttr == null)
            {
                return false;
            }

            // String == compares contents ordinally and case-sensitively, and two null names
            // compare equal; for example "Scope" and "scope" make the attributes unequal.
            return DisplayName == hostedPluginAttr.DisplayName && UniqueName == hostedPluginAttr.UniqueName;
        }
    }
}
