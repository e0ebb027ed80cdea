namespace VELRANOR.Desktop.UI.Core.Components
{
    /// <summary>
    /// The quantities the unit converter handles; the value is the conversion type that
    /// VelranorUNI takes.
    /// </summary>
    public enum ConvertComponentType
    {
        Length,
        Area,
        Volume,
        Mass,
        Density,
        Pressure,
        Temperature,
        AtStdGasFlow,
        LiquidFlow,
        MassFlow,
        UserBasedConvert,
        Time,
        Enthalpy
    }
}
