/*
 * A host's part, shown with one panel plug-in and one hosted plug-in: compose the exports, list
 * their metadata, create each plug-in through its factory, read its content and shut it down.
 * WPF runs on Windows only.
 */
using System;
using System.ComponentModel.Composition.Hosting;
using System.Windows;
using System.Windows.Controls;
using Hosted = NationalInstruments.InstrumentFramework.HostedContent;
using NationalInstruments.InstrumentFramework.Plugins;

namespace HostExample
{
    /// <summary>
    /// The attribute exports this factory and carries its metadata, so the catalog in Main finds it
    /// with no separate Export attribute.
    /// </summary>
    [PanelPlugin("Scope", "Example_Scope", "Oscilloscopes", "Scope Panel", PanelPresentation.ConfigurationWithVisualization)]
    public class ScopePanelFactory : IPanelPluginFactory
    {
        public IPanelPlugin CreatePlugin(string editTimeConfiguration, string runTimeConfiguration,
            UpdateConfigurationDelegate updateConfigurationDelegate, PanelPresentation requestedPresentation)
        {
            // The factory reports an updated configuration before returning, so Main's callback
            // prints edit 'edit;timebase=1ms' and run 'run'.
            updateConfigurationDelegate(editTimeConfiguration + ";timebase=1ms", runTimeConfiguration);
            return new ScopePanel();
        }
    }

    public class ScopePanel : IPanelPlugin
    {
        public FrameworkElement PanelContent { get; } = new TextBlock { Text = "Scope panel" };

        public void Shutdown() => Console.WriteLine("  Scope panel shut down");
    }

    /// <summary>
    /// Hosted presentations are an array of the hosted enum rather than one flags value, so Main
    /// joins the list to print it.
    /// </summary>
    [Hosted.HostedPlugin("Trigger", "Example_Trigger", new[] { Hosted.PanelPresentation.ConfigurationOnly })]
    public class TriggerFactory : Hosted.IHostedPluginFactory
    {
        public Hosted.IHostedPlugin CreatePlugin(string editTimeConfiguration, string runTimeConfiguration,
            Hosted.UpdateConfigurationDelegate updateConfigurationDelegate, Hosted.PanelPresentation requestedPresentation)
        {
            // Here only the run-time string changes: the callback prints edit 'edit' and run
            // 'run;level=0.5V'.
            updateConfigurationDelegate(editTimeConfiguration, runTimeConfiguration + ";level=0.5V");
            return new TriggerPlugin();
        }
    }

    public class TriggerPlugin : Hosted.IHostedPlugin
    {
        public FrameworkElement HostedContent { get; } = new TextBlock { Text = "Trigger settings" };

        public void Shutdown() => Console.WriteLine("  Trigger shut down");
    }

    public static class Program
    {
        /// <summary>
        /// WPF elements such as the TextBlock content must be created on a single-threaded
        /// apartment thread, so without this attribute creating a plug-in would throw.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            // One catalog over this assembly yields both factories; each loop asks for its own
            // contract and metadata view, so it sees only its own export.
            var container = new CompositionContainer(new AssemblyCatalog(typeof(Program).Assembly));

            // Metadata is read without creating the factory; the factory instance is made only
            // when Value is read.
            foreach (var export in container.GetExports<IPanelPluginFactory, IPanelPluginInformation>())
            {
                var info = export.Metadata;
                Console.WriteLine($"Panel plug-in {info.DisplayName} ({info.UniqueName}), group '{info.GroupName}', " +
                    $"type '{info.PanelType}', presentations {info.SupportedPresentations}");
                // The requested presentation is the whole supported flags value, whereas the
                // hosted loop must name one enum member.
                var plugin = export.Value.CreatePlugin("edit", "run",
                    (edit, run) => Console.WriteLine($"  update: edit '{edit}', run '{run}'"), info.SupportedPresentations);
                Console.WriteLine($"  content: {plugin.PanelContent}");
                // Shutdown is the plug-in's last use, after its content has been read.
                plugin.Shutdown();
            }

            foreach (var export in container.GetExports<Hosted.IHostedPluginFactory, Hosted.IHostedPluginInformation>())
            {
                var info = export.Metadata;
                Console.WriteLine($"Hosted plug-in {info.DisplayName} ({info.UniqueName}), " +
                    $"presentations {string.Join(", ", info.SupportedPresentations)}");
                var plugin = export.Value.CreatePlugin("edit", "run",
                    (edit, run) => Console.WriteLine($"  update: edit '{edit}', run '{run}'"), Hosted.PanelPresentation.ConfigurationOnly);
                Console.WriteLine($"  content: {plugin.HostedContent}");
                plugin.Shutdown();
            }
        }
    }
}
