namespace Brimeto.Ssi.Interfaces.Calibration
{
    /// <summary>
    /// Identifies a kind of calibration parameter; each instance is one value of an open set.
    /// </summary>
    public class CalibrationParameterType
    {
    }
}
