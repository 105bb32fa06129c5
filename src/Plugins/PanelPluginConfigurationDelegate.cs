namespace NationalInstruments.InstrumentFramework.Plugins
{
    /// <summary>
    /// A delegate to update plugin's configuration.
    /// </summary>
    /// <param name="editTimeConfiguration">The value to set as the edit-time configuration.</param>
    /// <param name="runTimeConfiguration">The value to set as the run-time configuration.</param>
    public delegate void UpdateConfigurationDelegate(string editTimeConfiguration, string runTimeConfiguration);
}
