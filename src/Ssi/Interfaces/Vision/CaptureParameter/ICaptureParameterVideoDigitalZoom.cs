namespace Brimeto.Ssi.Interfaces.Vision.CaptureParameter
{
    /// <summary>
    /// Digital zoom for video.
    /// </summary>
    public interface ICaptureParameterVideoDigitalZoom : IVideoCaptureParameter
    {
        /// <summary>
        /// Gets the number of zoom steps.
        /// </summary>
        int NumberOfSteps { get; }

        /// <summary>
        /// Gets or sets the one-based zoom step.
        /// </summary>
        int ZoomStep { get; set; }

        /// <summary>
        /// Gets the magnification of a one-based zoom step.
        /// </summary>
        /// <param name="zoomStep">The zoom step, counted from 1.</param>
        /// <returns>The magnification of that step.</returns>
        double GetMagnification(int zoomStep);
    }
}
