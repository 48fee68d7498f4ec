using System;
using Brimeto.Geodetic.Math;

namespace Brimeto.Vce.Geometry
{
    ///<summary>
    /// An immutable vector in 3D space.
    /// </summary>
    public struct Vector3D : IVector3D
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

        /// <summary> The cross product of this <see cref="Vector3D"/> with a <paramref name="vector2"/> </summary>
        public static Vector3D CrossProduct(ref Vector3D vector1, ref Vector3D vector2)
        {
            return new Vector3D(vector1.g*vector2.h - vector1.h*vector2.g, vector1.h*vector2.f - vector1.f*vector2.h,
                                vector1.f*vector2.g - vector1.g*vector2.f);
        }

        /// <summary> The dot product of this Vector3D with a other Vector3D <paramref name="vector2"/> </summary>
        public static double DotProduct(ref Vector3D vector1, ref Vector3D vector2)
        {
            return vector1.f*vector2.f + vector1.g*vector2.g + vector1.h*vector2.h;
        }

        /// <summary>
        /// Gets the 3D bit of this vector is 3D.
        /// </summary>
        public bool Is3D { get { return !(Double.IsNaN(f) || Double.IsNaN(g) || Double.IsNaN(h)); } }

        /// <summary>
        /// Convert a Vce Vector3D into an XYZ Vector
        /// </summary>
        public Vector Vector
        {
            get { return new Vector(new[] {f, g, h}); }
        }

        /// <summary>
        /// Negate a 3D vector.
        /// </summary>
        /// <param name="vector"> The vector to negate. </param>
        /// <returns> A negated copy of <paramref name="vector"/>. </returns>
        public static Vector3D operator -(Vector3D vector)
        {
            return new Vector3D(-vector.f, -vector.g, -vector.h);
        }

        /// <summary>
        /// Subtract a 3D vector.
        /// </summary>
        /// <param name="lhs"> The vector to subtract from. </param>
        /// <param name="rhs"> The vector to subtract. </param>
        /// <returns> A vector representing the result of the subtraction. </returns>
        public static Vector3D operator -(Vector3D lhs, Vector3D rhs)
        {
            return new Vector3D(lhs.f - rhs.f, lhs.g - rhs.g, lhs.h - rhs.h);
        }

        /// <summary>
        /// Add a Vector3D to a vector.
        /// </summary>
        /// <param name="lhs"> The vector to have the amount added to. </param>
        /// <param name="rhs"> The vector to add. </param>
        /// <returns> A vector representing the result of the addition. </returns>
        public static Vector3D operator +(Vector3D lhs, Vector3D rhs)
        {
            return new Vector3D(lhs.f + rhs.f, lhs.g + rhs.g, lhs.h + rhs.h);
        }

        ///<summary>
        /// A dot product of two Vector3Ds.
        /// </summary>
        /// <param name="lhs"> The vector to be multiplied. </param>
        /// <param name="rhs"> The vector to multiply with. </param>
        /// <returns> The dot product of the two operatns. </returns>
        public static double operator *(Vector3D lhs, Vector3D rhs)
        {
            if (lhs.Is3D && rhs.Is3D)
            {
                return DotProduct(ref lhs, ref rhs);
            }
            // If either vector has a NaN component, only the first two components are used, giving
            // a planar dot product; a NaN in f or g still propagates into the result.
            return lhs.f * rhs.f + lhs.g * rhs.g;
        }

        ///<summary>
        /// Cross product of two Vector3Ds.
        /// </summary>
        /// <param name="lhs"> The vector to compose. </param>
        /// <param name="rhs"> The vector to compose with. </param>
        /// <returns> The geometric product of the two operatns. </returns>
        public static Vector3D operator ^(Vector3D lhs, Vector3D rhs)
        {
            return CrossProduct(ref lhs, ref rhs);
        }

        /// <summary> Mechanism to cross two vectors. </summary>
        public static Matrix operator %(Vector3D lhs, Vector3D rhs)
        {
            // Defers to the % operator of the Vector type on copies of both operands.
            return lhs.Vector % rhs.Vector;
        }

        /// <summary>
        /// Multiply a vector by a scale factor.
        /// </summary>
        /// <param name="lhs"> The scale factor to use. </param>
        /// <param name="rhs"> The vector to multiple by. </param>
        /// <returns> A vector representing the result of the multiplication. </returns>
        public static Vector3D operator *(double lhs, Vector3D rhs)
        {
            return new Vector3D(lhs * rhs.f, lhs * rhs.g, lhs * rhs.h);
        }

        /// <summary>
        /// Multiply a vector by a scale factor.
        /// </summary>
        /// <param name="lhs"> The scale factor of the vector on the left. </param>
        /// <param name="rhs"> The scale factor of the vector on the right. </param>
        /// <returns> A vector representing the result of the multiplication. </returns>
        public static Vector3D operator *(Vector3D lhs, double rhs)
        {
            return new Vector3D(lhs.f * rhs, lhs.g * rhs, lhs.h * rhs);
        }

        /// <summary>
        /// Divide a vector by a scale factor.
        /// </summary>
        /// <param name="vector"> The vector to be divided. </param>
        /// <param name="scalar"> The scale factor to use. </param>
        /// <returns> A vector representing the result of the divide. </returns>
        public static Vector3D operator /(Vector3D vector, double scalar)
        {
            // The reciprocal is taken once and multiplied three times; a scalar of zero gives
            // infinities or NaN and does not throw.
            double invScalar = 1.0 / scalar;
            return (new Vector3D(vector.f * invScalar, vector.g * invScalar, vector.h * invScalar));
        }

        ///<summary>
        /// Outer exterior product of two Vector3Ds.
        /// </summary>
        /// <param name="lhs"> Vector3D to compose. </param>
        /// <param name="rhs"> Vector3D to compose. </param>
        /// <returns> The outer product of the two operatns. </returns>
        public static Spinor3D operator &(Vector3D lhs, Vector3D rhs)
        {
            // Note the swapped argument order: OuterProduct(rhs, lhs) produces the bivector part,
            // so the sign of that part depends on the operand order.
            return new Spinor3D(lhs * rhs, OuterProduct(rhs, lhs));
        }

        ///<summary>
        /// Outer exterior product of this Vector3D and a BiVector3D. The result is a SpinorDual3D.
        /// </summary>
        /// <param name="lhs"> Vector3D to compose. </param>
        /// <param name="rhs"> BiVector3D to compose. </param>
        /// <returns> The geometric product of the two operatns. </returns>
        public static SpinorDual3D operator &(Vector3D lhs, BiVector3D rhs)
        {
            return new SpinorDual3D(OuterProduct(lhs, rhs), InnerProduct(lhs, rhs));
        }

        ///<summary>
        /// Outer exterior product of this Vector3D and a Spinor3D. The result is a SpinorDual3D.
        /// </summary>
        /// <param name="lhs"> Vector3D to compose. </param>
        /// <param name="rhs"> Spinor3D to compose. </param>
        /// <returns> The geometric product of the two operatns. </returns>
        public static SpinorDual3D operator &(Vector3D lhs, Spinor3D rhs)
        {
            double[] outerProduct = OuterProduct(lhs, rhs);

            return new SpinorDual3D(lhs.f*rhs.scalar + outerProduct[0], lhs.g*rhs.scalar + outerProduct[1],
                                    lhs.h*rhs.scalar + outerProduct[2],
                                    InnerProduct(lhs, rhs));
        }

        /// <summary>
        /// Initializes a new Vector3D with the specified values.
        /// </summary>
        /// <param name="f"> The first vector. </param>
        /// <param name="g"> The second vector. </param>
        /// <param name="h"> The third vector. </param>
        public Vector3D(double f, double g, double h)
        {
            this.f = f;
            this.g = g;
            this.h = h;
        }

        /// <summary>
        /// Initializes a new Vector3D with the specified values.
        /// </summary>
        /// <param name="values"> The xyz vector. </param>
        public Vector3D(double[] values)
        :this(values[0], values[1], values[2])
        {
        }

        /// <summary> Gets the X component of <see cref="Vector3D"/>. </summary>
        public double X { get { return f; } }

        /// <summary> Gets the Y component of <see cref="Vector3D"/>. </summary>
        public double Y { get { return g; } }

        /// <summary> Gets the Z component of <see cref="Vector3D"/>. </summary>
        public double Z { get { return h; } }

        /// <summary>
        /// Gets a value indicating whether this instance represents a valid 3D vector.
        /// </summary>
        public bool IsValid { get { return Vector3D.Valid(this); } }
        /// <summary>
        /// Gets the magnitude of this vector instance.
        /// </summary>
        public double Magnitude { get { return GetMagnitude(this); } }

        /// <summary>
        /// Gets a new vector in the same direction as the magnitude of this vector instance.
        /// </summary>
        public Vector3D Direction { get { return new Vector3D(GetDirection(this)); } }

        /// <summary>
        /// Gets the dual space of this vector. The result is a Vector3D
        /// </summary>
        public BiVector3D Dual { get { return new BiVector3D(f, g, h); } }

        /// <summary>
        /// Determines whether another instance of Vector3D is equal to this instance.
        /// </summary>
        /// <param name="comparison"> Another object is to compare with this instance. </param>
        /// <returns> true if this instance is equal to value; otherwise, false. </returns>
        public override bool Equals(Object comparison)
        {
            if (!(comparison is Vector3D)) return false;
            return Vector3D.Equals(this, (Vector3D)comparison);
        }

        /// <summary>
        /// Returns the hash code for this instance.
        /// </summary>
        /// <returns> A 32-bit signed integer that is the hash code for this instance. </returns>
        public override int GetHashCode()
        {
            return base.GetHashCode() + this.f.GetHashCode() + this.g.GetHashCode() + this.h.GetHashCode();
        }

        /// <summary>
        /// Gets the angle between two vectors.
        /// </summary>
        /// <param name="fromVec"> The vector to rotate away from. </param>
        /// <param name="intoVec"> The vector to rotate into. </param>
        /// <returns></returns>
        public static BiVector3D AngleBetween(Vector3D fromVec, Vector3D intoVec)
        {
            // Both inputs are normalized first; a zero or NaN vector becomes all-NaN, and the
            // result then carries NaN.
            Vector3D v1 = fromVec.Direction;
            Vector3D v2 = intoVec.Direction;

            double dot = v1 * v2;
            Vector3D outer = v1 ^ v2;

            double magnitude = outer.Magnitude;

            // Parallel unit vectors give a zero outer product and a positive dot (1 up to
            // rounding), so no rotation axis exists and the zero bivector is returned early.
            if (Math.Abs(magnitude) < 2.220446049250313e-16 && dot > 0)
            return BiVector3D.Zero;

            // Atan2 of the cross-product length and the dot product gives an angle from 0 to π
            // that stays accurate near both ends, unlike an arc cosine of the dot product.
            double angle = Math.Atan2(magnitude, dot);
            // For antiparallel vectors the outer product is zero but the dot product is -1, so the
            // early return is skipped and the axis here has no defined direction.
            BiVector3D biVector = outer.Dual.Direction;

            // The result is a bivector whose length is the angle in radians; for x into y this
            // gives π/2 about the dual of z.
            return angle * biVector;
        }

        /// <summary>
        /// Returns the string description of this instance.
        /// </summary>
        public override string ToString()
        {
            return String.Format("Vector:{0}, {1}, {2}", f, g, h);
        }

        /// <summary>
        /// Convenience method to check whether a <see cref="IVector3D"/> has any <see cref="double.NaN"/> components.
        /// </summary>
        public static bool Valid(IVector3D vector)
        {
            return !Double.IsNaN(vector.X) && !Double.IsNaN(vector.Y) && !Double.IsNaN(vector.Z);
        }

        /// <summary>
        /// A convenience method for testing vector equality.
        /// </summary>
        public static bool Equals(IVector3D vec1, IVector3D vec2)
        {
            // All three components must match to 13 significant digits or within 1E-12, so
            // near-equal results from floating-point rounding still compare equal.
            return DoubleComparer.Equals(vec1.X, vec2.X, DoubleComparer.SignificantDigits._13, 1E-12) &&
                   DoubleComparer.Equals(vec1.Y, vec2.Y, DoubleComparer.SignificantDigits._13, 1E-12) &&
                   DoubleComparer.Equals(vec1.Z, vec2.Z, DoubleComparer.SignificantDigits._13, 1E-12);
        }

        /// <summary>
        /// Gets a static zero vector.
        /// </summary>
        /// <remarks>
        ///     Defined as <see cref="Vector3D"/>(0.0, 0.0, 0.0).
        /// </remarks>
        public static Vector3D Zero { get { return new Vector3D(0.0,0.0,0.0); } }
        /// <summary>
        /// Gets a static invalid (NaN) vector,
        /// </summary>
        /// <remarks>
        ///     Defined as <see cref="Vector3D"/>(<see cref="double.NaN"/>,<see cref="double.NaN"/>,<see cref="double.NaN"/>).
        /// </remarks>
        public static Vector3D Invalid { get { return new Vector3D(Double.NaN, Double.NaN, Double.NaN); } }

        /// <summary>
        /// The inner (dot) product with another vector <paramref name="vector2"/>.
        /// </summary>
        /// <param name="vector1">The first vector in the inner product.</param>
        /// <param name="vector2">The other (second) vector in the inner product.</param>
        /// <returns></returns>
        public static double InnerProduct(IVector3D vector1, IVector3D vector2)
        {
            // Works on any IVector3D through X, Y and Z, so spinors and duals can be mixed with
            // vectors here.
            return vector1.X*vector2.X + vector1.Y*vector2.Y + vector1.Z*vector2.Z;
        }

        ///<summary>
        /// Calculate the outer (cross) product of <paramref name="vector1"/> with <paramref name="vector2"/>.
        /// </summary>
        /// <param name="vector1">The first vector in the outer product.</param>
        /// <param name="vector2">The other (second) vector in the outer product.</param>
        /// <returns></returns>
        public static double[] OuterProduct(IVector3D vector1, IVector3D vector2)
        {
            // The component order is the negation of the usual cross product; CrossProduct above
            // gives the opposite sign for the same inputs.
            return new[]
                   {vector1.Z*vector2.Y - vector1.Y*vector2.Z, vector1.X*vector2.Z - vector1.Z*vector2.X,
                    vector1.Y*vector2.X - vector1.X*vector2.Y};
        }

        ///<summary>
        /// Gets the magnitude (length) of an array of doubles as a 3D vector.
        /// </summary>
        /// <param name="vector"> An <see cref="IVector3D"/> to get the magnitude of. </param>
        public static double GetMagnitude(IVector3D vector)
        {
            return Math.Sqrt(InnerProduct(vector, vector));
        }

        ///<summary>
        /// Gets the direction of this vector as a unit vector.
        /// </summary>
        ///<param name="vector">An <see cref="IVector3D"/> to get the direction of.</param>
        public static double[] GetDirection(IVector3D vector)
        {
            double magnitude = GetMagnitude(vector);

            // A zero length, or one at or below double.Epsilon, has no direction, so all-NaN is
            // returned instead of dividing by zero.
            if (double.IsNaN(magnitude) || magnitude <= double.Epsilon)
            return new [] { Double.NaN, Double.NaN, Double.NaN };

            double scale = 1.0 / magnitude;
            return new[] { scale * vector.X, scale * vector.Y, scale * vector.Z };
        }
    }
}
