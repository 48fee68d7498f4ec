using System.Collections.Generic;
using Brimeto.Ssi.Interfaces.Vision.CaptureParameter;
using Brimeto.Ssi.Interfaces.Vision.Property;

namespace Brimeto.Ssi.Interfaces.Vision.Camera
{
    /// <summary>
    /// A camera of an instrument: its properties, features and capture parameters.
    /// </summary>
    public interface ICamera
    {
        /// <summary>
        /// Gets the general properties supported by this camera.
        /// </summary>
        IEnumerable<IImagingProperty> Properties { get; }

        /// <summary>
        /// Gets the information that identifies this camera.
        /// </summary>
        CameraInformation CameraInfo { get; }

        /// <summary>
        /// Determines whether a property of the specified type is supported by this camera.
        /// </summary>
        /// <param name="type">Imaging property type.</param>
        /// <returns><c>true</c> if there is a property with the specified type.</returns>
        bool HasProperty(ImagingPropertyType type);

        /// <summary>
        /// Gets the property of the specified type.
        /// </summary>
        /// <param name="type">Imaging property type.</param>
        /// <returns>The property, or null.</returns>
        IImagingProperty GetProperty(ImagingPropertyType type);

        /// <summary>
        /// Gets the property of the specified type as its own interface.
        /// </summary>
        /// <typeparam name="TCameraImageProperty">Property interface type.</typeparam>
        /// <param name="type">Imaging property type.</param>
        /// <returns>The property, or null.</returns>
        TCameraImageProperty GetProperty<TCameraImageProperty>(ImagingPropertyType<TCameraImageProperty> type)
            where TCameraImageProperty : class, IImagingProperty;

        /// <summary>
        /// Determines whether a feature of the specified type is supported by this camera.
        /// </summary>
        /// <param name="type">Camera feature type.</param>
        /// <returns><c>true</c> if there is a feature with the specified type.</returns>
        bool HasFeature(CameraFeatureType type);

        /// <summary>
        /// Gets the feature of the specified type.
        /// </summary>
        /// <param name="type">Camera feature type.</param>
        /// <returns>The feature, or null.</returns>
        ICameraFeature GetFeature(CameraFeatureType type);

        /// <summary>
        /// Gets the feature of the specified type as its own interface.
        /// </summary>
        /// <typeparam name="TCameraFeature">Feature interface type.</typeparam>
        /// <param name="type">Camera feature type.</param>
        /// <returns>The feature, or null.</returns>
        TCameraFeature GetFeature<TCameraFeature>(CameraFeatureType<TCameraFeature> type)
            where TCameraFeature : class, ICameraFeature;

        /// <summary>
        /// Gets flag, if a capture parameter type is supported.
        /// </summary>
        /// <param name="captureParameterType">Type of the capture parameter.</param>
        /// <returns>true, if the parameter type is supported.</returns>
        bool IsSupported(CaptureParameterType captureParameterType);

        /// <summary>
        /// Creates a capture parameter of the specified type.
        /// </summary>
        /// <param name="captureParameterType">Type of the capture parameter.</param>
        /// <returns>The new capture parameter.</returns>
        ICaptureParameter CreateCaptureParameter(CaptureParameterType captureParameterType);

        /// <summary>
        /// Lists the supported capture parameter types.
        /// </summary>
        /// <returns>The capture parameter types supported by this camera.</returns>
        IEnumerable<CaptureParameterType> ListSupportedCaptureParameterTypes();

        /// <summary>
        /// Gets or sets the capture parameters.
        /// </summary>
        IEnumerable<ICaptureParameter> Parameter { get; set; }
    }
}
