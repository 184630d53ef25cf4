namespace DataTypes
{
    /// <summary>
    /// The unit weather temperatures are shown in; the setting is stored by name.
    /// </summary>
    public enum TemperatureUnit
    {
        Celsius,
        Fahrenheit
    }
}
