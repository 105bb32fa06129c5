/*
 * Checks the panel-plug-in contract from the host's side through a helper that composes only the
 * given types, so other exported types in this assembly stay out. The Scope factory exports
 * through its attribute and records what CreatePlugin receives. The Meter and Counter factories
 * export through plain Export and ExportMetadata attributes to test the metadata view. Missing
 * group and panel type fall back to defaults, while an export without SupportedPresentations is
 * left out. A last test pins attribute equality to all five values.
 */
using System;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.Linq;
using NationalInstruments.InstrumentFramework.Plugins;
using Xunit;

namespace NationalInstruments.InstrumentFramework.Tests
{
    // Stands for a plug-in author's factory; it keeps what the host passes to CreatePlugin.
    [PanelPlugin("Scope", "Vendor_Scope", "Oscilloscopes", "Scope Panel",
        PanelPresentation.ConfigurationWithVisualization | PanelPresentation.ConfigurationOnly)]
    public class ScopePanelFactory : IPanelPluginFactory
    {
        /// <summary>
        /// Static so the test can read the arguments given to the instance the container created;
        /// each call overwrites it.
        /// </summary>
        public static object[] LastCall;

        public IPanelPlugin CreatePlugin(string editTimeConfiguration, string runTimeConfiguration,
            UpdateConfigurationDelegate updateConfigurationDelegate, PanelPresentation requestedPresentation)
        {
            LastCall = new object[] { editTimeConfiguration, runTimeConfiguration, updateConfigurationDelegate, requestedPresentation };
            return null;
        }
    }

    [Export(typeof(IPanelPluginFactory))]
    [ExportMetadata("DisplayName", "Meter")]
    [ExportMetadata("UniqueName", "Vendor_Meter")]
    [ExportMetadata("SupportedPresentations", PanelPresentation.ConfigurationOnly)]
    public class MeterPanelFactory : IPanelPluginFactory
    {
        public IPanelPlugin CreatePlugin(string editTimeConfiguration, string runTimeConfiguration,
            UpdateConfigurationDelegate updateConfigurationDelegate, PanelPresentation requestedPresentation) => null;
    }

    [Export(typeof(IPanelPluginFactory))]
    [ExportMetadata("DisplayName", "Counter")]
    [ExportMetadata("UniqueName", "Vendor_Counter")]
    public class CounterPanelFactory : IPanelPluginFactory
    {
        public IPanelPlugin CreatePlugin(string editTimeConfiguration, string runTimeConfiguration,
            UpdateConfigurationDelegate updateConfigurationDelegate, PanelPresentation requestedPresentation) => null;
    }

    public class PanelPluginTests
    {
        private static Lazy<IPanelPluginFactory, IPanelPluginInformation>[] Compose(params Type[] types)
        {
            var container = new CompositionContainer(new TypeCatalog(types));
            // The metadata view filters the exports: one lacking a key that the view needs and has
            // no default for is dropped here rather than failing, and the Counter test relies on
            // this.
            return container.GetExports<IPanelPluginFactory, IPanelPluginInformation>().ToArray();
        }

        [Fact]
        public void HostFindsFactoryReadsMetadataAndCreatesPlugin()
        {
            var export = Assert.Single(Compose(typeof(ScopePanelFactory)));
            IPanelPluginInformation info = export.Metadata;
            Assert.Equal("Scope", info.DisplayName);
            Assert.Equal("Vendor_Scope", info.UniqueName);
            Assert.Equal("Oscilloscopes", info.GroupName);
            Assert.Equal("Scope Panel", info.PanelType);
            // The two flags in the attribute are combined into one value, which the test expects
            // to be 0x03.
            Assert.Equal((PanelPresentation)0x03, info.SupportedPresentations);

            UpdateConfigurationDelegate update = (edit, run) => { };
            // Only one of the supported flags is requested, and it must reach the factory
            // unchanged.
            export.Value.CreatePlugin("edit", "run", update, PanelPresentation.ConfigurationOnly);
            Assert.Equal(new object[] { "edit", "run", update, PanelPresentation.ConfigurationOnly },
                ScopePanelFactory.LastCall);
        }

        [Fact]
        public void MetadataViewDefaultsGroupAndTypeButNeedsPresentations()
        {
            // Meter is kept with the default group and panel type; Counter has no
            // SupportedPresentations, so only one export remains.
            var export = Assert.Single(Compose(typeof(MeterPanelFactory), typeof(CounterPanelFactory)));
            Assert.Equal("Vendor_Meter", export.Metadata.UniqueName);
            Assert.Equal(PanelPluginAttribute.DefaultGroupName, export.Metadata.GroupName);
            Assert.Equal(PanelPluginAttribute.DefaultPanelType, export.Metadata.PanelType);
        }

        [Fact]
        public void AttributesAreEqualOnAllFiveValues()
        {
            var a = new PanelPluginAttribute("Scope", "U", "G", "T", (PanelPresentation)0x03);
            var b = new PanelPluginAttribute("Scope", "U", "G", "T", (PanelPresentation)0x03);
            Assert.True(a.Equals(b));
            Assert.Equal(a.GetHashCode(), b.GetHashCode());

            // String values compare case-sensitively; each of these lines changes the case of one
            // of the four.
            Assert.False(a.Equals(new PanelPluginAttribute("scope", "U", "G", "T", (PanelPresentation)0x03)));
            Assert.False(a.Equals(new PanelPluginAttribute("Scope", "u", "G", "T", (PanelPresentation)0x03)));
            Assert.False(a.Equals(new PanelPluginAttribute("Scope", "U", "g", "T", (PanelPresentation)0x03)));
            Assert.False(a.Equals(new PanelPluginAttribute("Scope", "U", "G", "t", (PanelPresentation)0x03)));
            // Only the presentation differs, yet equality fails, unlike the hosted attribute,
            // whose presentations are ignored.
            Assert.False(a.Equals(new PanelPluginAttribute("Scope", "U", "G", "T", PanelPresentation.ConfigurationWithVisualization)));
            Assert.False(a.Equals(null));
            Assert.False(a.Equals("Scope"));
        }
    }
}
