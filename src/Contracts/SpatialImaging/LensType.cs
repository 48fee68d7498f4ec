namespace Brimeto.Contracts.SpatialImaging
{
    /// <summary>
    /// The projection of a camera lens.
    /// </summary>
    public enum LensType
    {
        /// <summary>The projection is not known.</summary>
        Unknown = 0,
        /// <summary>A rectilinear (central) projection.</summary>
        Rectilinear = 1,
        /// <summary>An f-theta projection.</summary>
        FTheta = 2
    }
}
