using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Ssi.Interfaces.Vision.Camera;
using Brimeto.Ssi.Interfaces.Vision.CaptureParameter;
using Brimeto.Ssi.Interfaces.Vision.Property;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Vision.Camera
{
    /// <summary>
    /// Base-Implementation of the camera interface
    /// </summary>
    public abstract class CameraBase : ICamera
    {
        #region Properties

        /// <summary>
        /// Gets the general properties supported by this camera
        /// </summary>
        public abstract IEnumerable<IImagingProperty> Properties { get; }

        /// <summary>
        /// Gets the features supported by this camera
        /// </summary>
        protected abstract IEnumerable<ICameraFeature> Features { get; }

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="CameraBase"/> class.
        /// </summary>
        /// <param name="cameraInfo">The camera information.</param>
        protected CameraBase(CameraInformation cameraInfo)
        {
            CameraInfo = cameraInfo;
            // Starts empty rather than null, so readers can enumerate it before anything is
            // assigned.
            Parameter = new List<ICaptureParameter>();
        }

        public CameraInformation CameraInfo { get; private set; }

        #endregion

        #region Methods

        /// <summary>
        /// Determines whether a general imaging property of the specified imaging property type is supported by this camera.
        /// </summary>
        /// <param name="type">Imaging property type.</param>
        /// <returns>
        ///   <c>true</c> if there is a property with the specified type supported by this camera; otherwise <c>false</c>.
        /// </returns>
        public bool HasProperty(ImagingPropertyType type)
        {
            // Features with the same property type are not rejected here; the GetProperty
            // overloads use SingleOrDefault, which throws when two properties share a type.
            return Properties.Any(p => p.ImagingPropertyType == type);
        }

        /// <summary>
        /// Gets the general imaging property of the specified into the specified property instance.
        /// </summary>
        /// <param name="type">Type of the imaging maging property.</param>
        /// <returns>Imaging Property instance.</returns>
        public IImagingProperty GetProperty(ImagingPropertyType type)
        {
            // Returns null when no property has the type, and throws when more than one does.
            return Properties.SingleOrDefault(p => p.ImagingPropertyType == type);
        }

        /// <summary>
        /// Gets the general imaging property of the specified into the specified property instance.
        /// </summary>
        /// <typeparam name="TCameraImageProperty">Property instance type.</typeparam>
        /// <param name="type">Type of the imaging maging property.</param>
        /// <returns>Imaging Property instance.</returns>
        public TCameraImageProperty GetProperty<TCameraImageProperty>(ImagingPropertyType<TCameraImageProperty> type)
            where TCameraImageProperty : class, IImagingProperty
        {
            // The 'as' cast yields null both when nothing matches and when the match is not of the
            // requested type.
            return Properties.SingleOrDefault(p => p.ImagingPropertyType == type) as TCameraImageProperty;
        }

        /// <summary>
        /// Determines whether a camera feature of the specified feature type is supported by this camera.
        /// </summary>
        /// <param name="type">Camera feature type.</param>
        /// <returns>
        ///   <c>true</c> if there is a feature with the specified type supported by this camera; otherwise <c>false</c>.
        /// </returns>
        public bool HasFeature(CameraFeatureType type)
        {
            return Features.Any(f => f.FeatureType == type);
        }


        /// <summary>
        /// Gets the camera feature of the specified feature type.
        /// </summary>
        /// <param name="type">Camera feature type.</param>
        /// <returns>Instance of the camera feature.</returns>
        public ICameraFeature GetFeature(CameraFeatureType type)
        {
            // Returns null when no feature has the type, and throws if two features report the
            // same type.
            return Features.SingleOrDefault(f => f.FeatureType == type);
        }

        /// <summary>
        /// Gets the camera feature of the specified feature type into the specified feature instance.
        /// </summary>
        /// <typeparam name="TCameraFeature">Type of the camera feature.</typeparam>
        /// <param name="type">Camera feature type.</param>
        /// <returns>Instance of the camera feature.</returns>
        public TCameraFeature GetFeature<TCameraFeature>(CameraFeatureType<TCameraFeature> type)
            where TCameraFeature : class, ICameraFeature
        {
            return Features.SingleOrDefault(p => p.FeatureType == type) as TCameraFeature;
        }

        /// <summary>
        /// Gets flag, if a camera settings parameter is supported.
        /// </summary>
        /// <param name="captureParameterType">Type of the camera parameter</param>
        /// <returns>
        /// true, if the parameter type is supported
        /// </returns>
        public bool IsSupported(CaptureParameterType captureParameterType)
        {
            // The supported types are rebuilt from every feature on each call, so a feature's list
            // is read anew every time.
            return ListSupportedCaptureParameterTypes().Contains(captureParameterType);
        }

        /// <summary>
        /// Create a camera setup parameter of the specified type.
        /// </summary>
        /// <param name="captureParameterType">Type of the camera parameter.</param>
        /// <returns>
        /// Instance of the specified camera setup parameter implementation type.
        /// </returns>
        /// <exception cref="Brimeto.Ssi.NotSupportedModeException">
        /// The <paramref name="captureParameterType" /> is not supported by this camera.
        /// </exception>
        public virtual ICaptureParameter CreateCaptureParameter(CaptureParameterType captureParameterType)
        {
            // The first feature that reports support wins, so the order of Features decides which
            // one builds the parameter.
            if (!Features.Any(p => p.IsSupported(captureParameterType)))
                throw new NotSupportedModeException(String.Format("Parameter type {0} not supported", captureParameterType));

            foreach (var feature in Features)
            {
                if (feature.IsSupported(captureParameterType))
                    return feature.CreateCaptureParameter(captureParameterType);
            }
            // Reached only if Features yields a different result on the second pass than on the
            // first.
            throw new NotSupportedModeException(String.Format("Parameter type {0} not supported", captureParameterType));
        }

        /// <summary>
        /// Lists the supported camera setup parameter types.
        /// </summary>
        /// <returns>
        /// The camera setup parameter types supported by this device
        /// </returns>
        public virtual IEnumerable<CaptureParameterType> ListSupportedCaptureParameterTypes()
        {
            var retList = new List<CaptureParameterType>();
            foreach (var feature in Features)
            {
                 foreach (var supportedType in feature.ListSupportedCaptureParameterTypes())
                 {
                     // Removes duplicates reported by several features while keeping the order of
                     // first appearance.
                     if (retList.Contains(supportedType)) continue;
                     retList.Add(supportedType);
                 }
            }
            return retList;
        }

        /// <summary>
        /// Gets or sets the the camera setup parameters 
        /// </summary>
        public virtual IEnumerable<ICaptureParameter> Parameter { get; set; }

        #endregion
    }
}
