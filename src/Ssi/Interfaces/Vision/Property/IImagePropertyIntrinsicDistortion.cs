using Brimeto.Contracts.SpatialImaging;

namespace Brimeto.Ssi.Interfaces.Vision.Property
{
    /// <summary>
    /// Imaging property: intrinsic distortion.
    /// </summary>
    public interface IImagePropertyIntrinsicDistortion : IImagingProperty
    {
        /// <summary>
        /// Gets the lens type.
        /// </summary>
        LensType Lens { get; }

        /// <summary>
        /// Gets the angular magnification.
        /// </summary>
        double AngularMagnification { get; }

        /// <summary>
        /// Gets the symmetric distortion coefficient of order 2.
        /// </summary>
        double Symmetric2 { get; }

        /// <summary>
        /// Gets the symmetric distortion coefficient of order 4.
        /// </summary>
        double Symmetric4 { get; }

        /// <summary>
        /// Gets the symmetric distortion coefficient of order 6.
        /// </summary>
        double Symmetric6 { get; }

        /// <summary>
        /// Gets the symmetric distortion coefficient of order 8.
        /// </summary>
        double Symmetric8 { get; }

        /// <summary>
        /// Gets the asymmetric row term.
        /// </summary>
        double AsymmetricRow { get; }

        /// <summary>
        /// Gets the asymmetric column term.
        /// </summary>
        double AsymmetricCol { get; }
    }
}
