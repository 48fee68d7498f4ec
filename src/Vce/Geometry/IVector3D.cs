namespace Brimeto.Vce.Geometry
{
    ///<summary>
    /// An immutable 3D vector.
    /// </summary>
    public interface IVector3D
    {
        /// <summary>Gets the X component of this <see cref="IVector3D"/> instance.</summary>
        double X { get; }

        /// <summary>Gets the Y component of this <see cref="IVector3D"/> instance.</summary>
        double Y { get; }

        /// <summary>Gets the Z component of this <see cref="IVector3D"/> instance.</summary>
        double Z { get; }
    }
}
