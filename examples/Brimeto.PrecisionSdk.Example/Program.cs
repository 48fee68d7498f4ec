using System;
using Brimeto.Ssi;
using Brimeto.Ssi.Interfaces.Vision.Camera;
using Brimeto.Ssi.Interfaces.Vision.CaptureParameter;
using Brimeto.Ssi.Interfaces.Vision.Property;
using Brimeto.Ssi.Interfaces.Vision.Video;
using Brimeto.Vce.Geometry;

namespace Brimeto.PrecisionSdk.Example
{
    /// <summary>
    /// Shows the SDK at work: geometry, a frame transform, the lens model and a camera driver.
    /// </summary>
    internal static class Program
    {
        private static void Main()
        {
            // The angle that turns the x axis into the y axis, and x rotated by it.
            Vector3D x = new Vector3D(1, 0, 0);
            Vector3D y = new Vector3D(0, 1, 0);
            BiVector3D angle = Vector3D.AngleBetween(x, y);
            Console.WriteLine("Angle from x into y: {0}", angle);
            Console.WriteLine("x rotated by it: {0}", angle.GetRotation().RotateCCW(x));

            // A point carried into another frame (scale 2, that rotation, a shift) and back.
            Vector3D shift = new Vector3D(1, 2, 3);
            Matrix4D forward = new Matrix4D(Matrix4D.TransformType.Normal, 2, angle, shift);
            Matrix4D back = new Matrix4D(Matrix4D.TransformType.Inverse, 2, angle, shift);
            Vector3D point = new Vector3D(1, 0, 0);
            Vector3D carried = forward.TransformVector(point);
            Console.WriteLine("Point {0} in the other frame: {1}, and back: {2}", point, carried, back.TransformVector(carried));

            // A ray through an f-theta lens with distortion and decentering, and back.
            OpticLens lens = new OpticLens(OpticLens.LensType.FTheta, new[] { 0, 0, 0, 0.02, 0, 0.003 }, new BiVector3D(1e-4, -2e-4, 0), 1.05);
            BiVector3D objectAngle = new BiVector3D(0.1, -0.05, 0);
            BiVector3D imageAngle = lens.ExitAngle(objectAngle);
            Console.WriteLine("Lens: object angle {0} leaves as {1}, and enters back as {2}", objectAngle, imageAngle, lens.EntranceAngle(imageAngle));

            // A camera, through the example's own driver.
            ExampleCamera camera = new ExampleCamera();
            Console.WriteLine("Supported capture parameters: {0}", string.Join(", ", camera.ListSupportedCaptureParameterTypes()));

            ICaptureParameterVideoResolution resolution = (ICaptureParameterVideoResolution)camera.CreateCaptureParameter(CaptureParameterType.VideoImageResolution);
            Console.WriteLine("Video resolution: {0} x {1}", resolution.Resolution.Width, resolution.Resolution.Height);

            try
            {
                camera.CreateCaptureParameter(CaptureParameterType.Sharpness);
            }
            catch (NotSupportedModeException e)
            {
                Console.WriteLine("Sharpness: {0}", e.Message);
            }

            Console.WriteLine("Serial number: {0}", camera.GetProperty(ImagingPropertyType.SerialNumber).SerialNumber);

            ICameraFeatureVideo video = camera.GetFeature(CameraFeatureType.Video);
            video.VideoStreamingStateChanged += (sender, e) => Console.WriteLine("Video streaming state: {0}", e.StreamingState);
            video.EndStartVideo(video.BeginStartVideo(new IVideoCaptureParameter[] { resolution }, null, null));
            video.EndStopVideo(video.BeginStopVideo(null, null));
        }
    }
}
