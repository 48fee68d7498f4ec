namespace Brimeto.Ssi.Interfaces.Vision.Image
{
    /// <summary>
    /// The exposure of an image.
    /// </summary>
    public interface IExposure
    {
    }
}
