/*
 * Checks the hosted-plug-in contract from the host's side. A catalog holding only the test factory
 * must yield one export whose metadata view returns the attribute's values. Creating a plug-in
 * through that export must hand the host's arguments to the factory unchanged, and the factory
 * records them in a static field for the test to read afterwards. Two more tests pin attribute
 * equality to the two names and the assembly's three version attributes to fixed strings.
 */
using System.ComponentModel.Composition.Hosting;
using System.Reflection;
using NationalInstruments.InstrumentFramework.HostedContent;
using Xunit;

namespace NationalInstruments.InstrumentFramework.Tests
{
    // Stands for a plug-in author's factory; it keeps what the host passes to CreatePlugin.
    [HostedPlugin("Trigger", "Vendor_Trigger",
        new[] { PanelPresentation.ConfigurationOnly, PanelPresentation.ConfigurationWithVisualization })]
    public class TriggerHostedFactory : IHostedPluginFactory
    {
        // Static so the test can reach what the container-created instance received; each call
        // overwrites it with the arguments in parameter order.
        public static object[] LastCall;

        public IHostedPlugin CreatePlugin(string editTimeConfiguration, string runTimeConfiguration,
            UpdateConfigurationDelegate updateConfigurationDelegate, PanelPresentation requestedPresentation)
        {
            LastCall = new object[] { editTimeConfiguration, runTimeConfiguration, updateConfigurationDelegate, requestedPresentation };
            // No plug-in is needed, because the tests inspect only the recorded arguments.
            return null;
        }
    }

    public class HostedPluginTests
    {
        [Fact]
        public void HostFindsFactoryReadsMetadataAndCreatesPlugin()
        {
            var container = new CompositionContainer(new TypeCatalog(typeof(TriggerHostedFactory)));
            var export = Assert.Single(container.GetExports<IHostedPluginFactory, IHostedPluginInformation>());
            Assert.Equal("Trigger", export.Metadata.DisplayName);
            Assert.Equal("Vendor_Trigger", export.Metadata.UniqueName);
            Assert.Equal(new[] { PanelPresentation.ConfigurationOnly, PanelPresentation.ConfigurationWithVisualization },
                export.Metadata.SupportedPresentations);

            UpdateConfigurationDelegate update = (edit, run) => { };
            export.Value.CreatePlugin("edit", "run", update, PanelPresentation.ConfigurationWithVisualization);
            // The arrays are compared element by element; the delegate matches because the same
            // instance was passed in.
            Assert.Equal(new object[] { "edit", "run", update, PanelPresentation.ConfigurationWithVisualization },
                TriggerHostedFactory.LastCall);
        }

        [Fact]
        public void AttributesAreEqualOnTheTwoNamesOnly()
        {
            var a = new HostedPluginAttribute("Trigger", "U", new[] { PanelPresentation.ConfigurationOnly });
            // Only the presentations differ, yet the attributes are equal and hash alike.
            var b = new HostedPluginAttribute("Trigger", "U", new[] { PanelPresentation.None });
            Assert.True(a.Equals(b));
            Assert.Equal(a.GetHashCode(), b.GetHashCode());
            // Name comparison is case-sensitive: changing the case of one letter in either name
            // breaks equality.
            Assert.False(a.Equals(new HostedPluginAttribute("trigger", "U", new[] { PanelPresentation.ConfigurationOnly })));
            Assert.False(a.Equals(new HostedPluginAttribute("Trigger", "u", new[] { PanelPresentation.ConfigurationOnly })));
            Assert.False(a.Equals(null));
            Assert.False(a.Equals("Trigger"));
        }

        [Fact]
        public void AssemblyCarriesTheVersionsOfNIAssemblyInfo()
        {
            var assembly = typeof(HostedPluginAttribute).Assembly;
            // These literals must match the NIAssemblyInfo constants applied in AssemblyInfo, so
            // this test changes whenever those constants do.
            Assert.Equal("22.0.0.0", assembly.GetName().Version.ToString());
            Assert.Equal("22.2.0.51944", assembly.GetCustomAttribute<AssemblyFileVersionAttribute>().Version);
            Assert.Equal("22.2.0f2792", assembly.GetCustomAttribute<AssemblyInformationalVersionAttribute>().InformationalVersion);
        }
    }
}
