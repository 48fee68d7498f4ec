/*
 * Carries a lens type and seven distortion coefficients fixed at construction, tagged with the
 * Distortion imaging property type.
 */
using Brimeto.Contracts.SpatialImaging;
using Brimeto.Ssi.Interfaces.Vision.Property;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Vision.Property
{
    public class ImagePropertyIntrinsicDistortion : IImagePropertyIntrinsicDistortion
    {
        /// <summary>
        /// After the lens, the doubles follow a fixed positional order: angular magnification,
        /// symmetric terms 2, 4, 6 and 8, then asymmetric row and column. Since all seven share one
        /// type, a misordered call still compiles and silently stores values in the wrong
        /// properties.
        /// </summary>
        public ImagePropertyIntrinsicDistortion(LensType lens, 
                                                double angularMagnification, 
                                                double symmetric2, 
                                                double symmetric4, 
                                                double symmetric6, 
                                                double symmetric8, 
                                                double asymmetricRow, 
                                                double asymmetricCol)
        {
            AsymmetricCol = asymmetricCol;
            AsymmetricRow = asymmetricRow;
            Symmetric8 = symmetric8;
            Symmetric6 = symmetric6;
            Symmetric4 = symmetric4;
            Symmetric2 = symmetric2;
            AngularMagnification = angularMagnification;
            Lens = lens;
        }

        public ImagingPropertyType ImagingPropertyType { get { return ImagingPropertyType.Distortion; } }

        public LensType Lens { get; private set; }
        public double AngularMagnification { get; private set; }
        public double Symmetric2 { get; private set; }
        public double Symmetric4 { get; private set; }
        public double Symmetric6 { get; private set; }
        public double Symmetric8 { get; private set; }
        public double AsymmetricRow { get; private set; }
        public double AsymmetricCol { get; private set; }
    }
}
