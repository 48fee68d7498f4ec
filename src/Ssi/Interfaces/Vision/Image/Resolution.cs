namespace Brimeto.Ssi.Interfaces.Vision.Image
{
    /// <summary>
    /// The size of an image in pixels.
    /// </summary>
    public struct Resolution
    {
        private readonly int _width;
        private readonly int _height;

        /// <summary>
        /// Initializes a new resolution.
        /// </summary>
        /// <param name="width">The width in pixels.</param>
        /// <param name="height">The height in pixels.</param>
        public Resolution(int width, int height)
        {
            _width = width;
            _height = height;
        }

        /// <summary>
        /// Gets the width in pixels.
        /// </summary>
        public int Width { get { return _width; } }

        /// <summary>
        /// Gets the height in pixels.
        /// </summary>
        public int Height { get { return _height; } }
    }
}
