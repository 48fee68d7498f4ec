namespace Brimeto.Ssi.Interfaces.Vision.Property
{
    /// <summary>
    /// Identifies a kind of imaging property; each instance is one value of an open set.
    /// </summary>
    public class ImagingPropertyType
    {
        /// <summary>The property of type <see cref="ICameraImagePropertyAutoFocusCalibration"/>.</summary>
        public static readonly ImagingPropertyType<ICameraImagePropertyAutoFocusCalibration> AutoFocusCalibration = new ImagingPropertyType<ICameraImagePropertyAutoFocusCalibration>();

        /// <summary>The property of type <see cref="ICameraImagePropertyCalibration"/>.</summary>
        public static readonly ImagingPropertyType<ICameraImagePropertyCalibration> Calibration = new ImagingPropertyType<ICameraImagePropertyCalibration>();

        /// <summary>The property of type <see cref="ICameraImagePropertyCalibrationDate"/>.</summary>
        public static readonly ImagingPropertyType<ICameraImagePropertyCalibrationDate> CalibrationDate = new ImagingPropertyType<ICameraImagePropertyCalibrationDate>();

        /// <summary>The property of type <see cref="ICameraImagePropertyCameraId"/>.</summary>
        public static readonly ImagingPropertyType<ICameraImagePropertyCameraId> CameraID = new ImagingPropertyType<ICameraImagePropertyCameraId>();

        /// <summary>The property of type <see cref="ICameraImagePropertyLens"/>.</summary>
        public static readonly ImagingPropertyType<ICameraImagePropertyLens> Lens = new ImagingPropertyType<ICameraImagePropertyLens>();

        /// <summary>The property of type <see cref="ICameraImagePropertyOrientation"/>.</summary>
        public static readonly ImagingPropertyType<ICameraImagePropertyOrientation> Orientation = new ImagingPropertyType<ICameraImagePropertyOrientation>();

        /// <summary>The property of type <see cref="ICameraImagePropertySerialNumber"/>.</summary>
        public static readonly ImagingPropertyType<ICameraImagePropertySerialNumber> SerialNumber = new ImagingPropertyType<ICameraImagePropertySerialNumber>();

        /// <summary>The property of type <see cref="IImagePropertyAperture"/>.</summary>
        public static readonly ImagingPropertyType<IImagePropertyAperture> Aperture = new ImagingPropertyType<IImagePropertyAperture>();

        /// <summary>The property of type <see cref="IImagePropertyCameraSpecs"/>.</summary>
        public static readonly ImagingPropertyType<IImagePropertyCameraSpecs> CameraSpecs = new ImagingPropertyType<IImagePropertyCameraSpecs>();

        /// <summary>The property of type <see cref="IImagePropertyDigitalZoomStep"/>.</summary>
        public static readonly ImagingPropertyType<IImagePropertyDigitalZoomStep> DigitalZoomStep = new ImagingPropertyType<IImagePropertyDigitalZoomStep>();

        /// <summary>The property of type <see cref="IImagePropertyExposure"/>.</summary>
        public static readonly ImagingPropertyType<IImagePropertyExposure> Exposure = new ImagingPropertyType<IImagePropertyExposure>();

        /// <summary>The property of type <see cref="IImagePropertyExposureCompensation"/>.</summary>
        public static readonly ImagingPropertyType<IImagePropertyExposureCompensation> ExposureCompensation = new ImagingPropertyType<IImagePropertyExposureCompensation>();

        /// <summary>The property of type <see cref="IImagePropertyExtrinsicCameraRelativeToTelescope"/>.</summary>
        public static readonly ImagingPropertyType<IImagePropertyExtrinsicCameraRelativeToTelescope> CameraRelativeToTelescope = new ImagingPropertyType<IImagePropertyExtrinsicCameraRelativeToTelescope>();

        /// <summary>The property of type <see cref="IImagePropertyExtrinsicEdmRelativeToTelescope"/>.</summary>
        public static readonly ImagingPropertyType<IImagePropertyExtrinsicEdmRelativeToTelescope> EdmRelativeToTelescope = new ImagingPropertyType<IImagePropertyExtrinsicEdmRelativeToTelescope>();

        /// <summary>The property of type <see cref="IImagePropertyExtrinsicTelescopeRelativeToInstrument"/>.</summary>
        public static readonly ImagingPropertyType<IImagePropertyExtrinsicTelescopeRelativeToInstrument> TelescopeRelativeToInstrument = new ImagingPropertyType<IImagePropertyExtrinsicTelescopeRelativeToInstrument>();

        /// <summary>The property of type <see cref="IImagePropertyFlip"/>.</summary>
        public static readonly ImagingPropertyType<IImagePropertyFlip> Flip = new ImagingPropertyType<IImagePropertyFlip>();

        /// <summary>The property of type <see cref="IImagePropertyIntrinsic"/>.</summary>
        public static readonly ImagingPropertyType<IImagePropertyIntrinsic> Intrinsic = new ImagingPropertyType<IImagePropertyIntrinsic>();

        /// <summary>The property of type <see cref="IImagePropertyIntrinsicDistortion"/>.</summary>
        public static readonly ImagingPropertyType<IImagePropertyIntrinsicDistortion> Distortion = new ImagingPropertyType<IImagePropertyIntrinsicDistortion>();
    }
}
