namespace Brimeto.Ssi.Interfaces.Vision.Image
{
    /// <summary>
    /// The flips that can be applied to an image.
    /// </summary>
    public enum FlipType
    {
        /// <summary>Not flipped.</summary>
        None,
        /// <summary>Flipped left to right.</summary>
        Horizontal,
        /// <summary>Flipped top to bottom.</summary>
        Vertical
    }
}
