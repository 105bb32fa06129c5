namespace NationalInstruments.InstrumentFramework.HostedContent
{
    /// <summary>
    /// Sets the editTime and runTimeConfiguration strings that are served by a hosting framework.
    /// The frequency that this delegate is called is determined by the host application.
    /// </summary>
    public delegate void UpdateConfigurationDelegate(string editTimeConfiguration, string runTimeConfiguration);
}
