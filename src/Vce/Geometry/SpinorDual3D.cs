using System;
using Brimeto.Geodetic.Math;

namespace Brimeto.Vce.Geometry
{
    ///<summary>
    /// An immutable vector in the dual space of 3D space.
    /// </summary>
    public class SpinorDual3D : IVector3D
    {
        ///<summary>
        /// The first vector component.
        /// </summary>
        public double f;
        ///<summary>
        /// The second vector component.
        /// </summary>
        public double g;
        ///<summary>
        /// The third vector component.
        /// </summary>
        public double h;

        ///<summary>
        /// A tri vector in 3D space.
        /// </summary>
        public double triVector;

        /// <summary>
        /// Constructor for SpinorDual type.
        /// </summary>
        /// <param name="f"> The first vector value. </param>
        /// <param name="g"> The second vector value. </param>
        /// <param name="h"> The third vector value. </param>
        /// <param name="triVector"> The tri vector value. </param>
        public SpinorDual3D(double f, double g, double h, double triVector)
        {
            this.f = f;
            this.g = g;
            this.h = h;

            this.triVector = triVector;
        }

        /// <summary>
        /// Constructor for SpinorDual type.
        /// </summary>
        /// <param name="values"> An array of vector values. </param>
        /// <param name="triVector"> The tri vector value. </param>
        public SpinorDual3D(double[] values, double triVector)
        :this(values[0], values[1], values[2], triVector)
        {
        }

        ///<summary>
        /// The tri vector of the SpinorDual vector.
        /// </summary>
        public double TriVector{ get{return this.triVector;} }

        ///<summary>
        /// The vector spinorvector of this SpinorDual vector.
        /// </summary>
        public Vector3D Vector{ get{return new Vector3D(this.f, this.g, this.h);}}

        /// <summary>
        /// Determines whether another instance of spinorvector is equal to this instance.
        /// </summary>
        /// <param name="comparison"> Another object is to compare with this instance. </param>
        /// <returns> true if this instance is equal to value; otherwise, false. </returns>
        public override bool Equals(Object comparison)
        {
            if (!(comparison is SpinorDual3D)) return false;
            // The vector part is compared through IVector3D and the trivector with the same
            // 13-digit, 1E-12 tolerance.
            return Vector3D.Equals(this, (IVector3D)comparison) && DoubleComparer.Equals(this.triVector, ((SpinorDual3D)comparison).triVector, DoubleComparer.SignificantDigits._13, 1E-12);
        }

        /// <summary>
        /// Returns the hash code for this instance.
        /// </summary>
        /// <returns> A 32-bit signed integer that is the hash code for this instance. </returns>
        public override int GetHashCode()
        {
            // The hash uses exact values while Equals is tolerant, so values that compare equal
            // may hash differently.
            return this.f.GetHashCode() + this.g.GetHashCode() + this.h.GetHashCode() + this.triVector.GetHashCode();
        }

        ///<summary>
        /// Inner exterior product of this SpinorDual3D and a Spinor3D. The result is a SpinorDual3D.
        /// </summary>
        /// <param name="lhs"> SpinorDual3D to compose. </param>
        /// <param name="rhs"> Spinor3D to compose. </param>
        /// <returns> The geometric product of the two operatns. </returns>
        public static SpinorDual3D operator &(SpinorDual3D lhs, Spinor3D rhs)
        {
            double[] outerProduct = Vector3D.OuterProduct(lhs, rhs);

            // Mirrors the spinor-times-dual product with the operands in the other order; the
            // outer product is taken in that same order, so its sign follows the operand order.
            return new SpinorDual3D(lhs.f*rhs.Scalar - lhs.TriVector*rhs.f + outerProduct[0], lhs.g*rhs.Scalar - lhs.TriVector*rhs.g + outerProduct[1],
                                    lhs.h*rhs.Scalar - lhs.TriVector*rhs.h + outerProduct[2], lhs.TriVector*rhs.Scalar + Vector3D.InnerProduct(lhs, rhs));
        }

        /// <summary>
        /// Overridden string output data.
        /// </summary>
        public override string ToString()
        {
            return String.Format("{0}, TriVector:{1}", this.Vector, this.TriVector);
        }

        /// <summary> The X value of this vector. </summary>
        public double X { get { return f; } }
        /// <summary> The Y value of this vector. </summary>
        public double Y { get { return g; } }
        /// <summary> The Z value of this vector. </summary>
        public double Z { get { return h; } }
    }
}
