/*
 * Holds a 3D bivector as three doubles f, g and h and gives it the geometric-algebra operations
 * the lens and matrix code use: scaling, sums and differences, products with vectors, bivectors
 * and spinors, and exponentiation into a rotation spinor. Products are built from Vector3D's inner
 * and outer products and packed into Spinor3D, SpinorDual3D or BiVector3D results. Invalid, with
 * NaN components, is what OpticLens returns when a lens or angle is not valid.
 */
using System;

namespace Brimeto.Vce.Geometry
{
    public struct BiVector3D : IVector3D
    {
        public double f, g, h;

        public BiVector3D(BiVector3D vector)
          : this(vector.f, vector.g, vector.h)
        {
        }

        public BiVector3D(double f, double g, double h)
        {
            this.f = f;
            this.g = g;
            this.h = h;
        }
        /// <summary>
        /// Reads only the first three entries; a shorter array throws IndexOutOfRangeException.
        /// </summary>
        public BiVector3D(double[] values)
          : this(values[0], values[1], values[2])
        {
        }

        public BiVector3D Clone()
        {
            return new BiVector3D(f, g, h);
        }

        public bool IsValid { get { return Vector3D.Valid(this); } }
        public static BiVector3D Zero { get { return new BiVector3D(0.0, 0.0, 0.0); } }
        public static BiVector3D Invalid { get { return new BiVector3D(double.NaN, double.NaN, double.NaN); } }

        /// <summary>
        /// The dual is the vector with negated components, so (1, 2, 3) maps to (-1, -2, -3).
        /// </summary>
        public Vector3D Dual { get { return new Vector3D(-this.f, -this.g, -this.h); } }

        public override bool Equals(object comparison)
        {
            // Only another BiVector3D can be equal; a Vector3D holding the same numbers is not,
            // even though the comparison itself is handed to Vector3D.Equals.
            if (!(comparison is BiVector3D))
            {
                return false;
            }
            else
            {
                return Vector3D.Equals(this, (BiVector3D)comparison);
            }
        }

        public override int GetHashCode()
        {
            return base.GetHashCode() + this.f.GetHashCode() +
                    this.g.GetHashCode() + this.h.GetHashCode();
        }

        public double Magnitude { get { return Vector3D.GetMagnitude(this); } }

        public BiVector3D Direction { get { return new BiVector3D(Vector3D.GetDirection(this)); } }

        /// <summary>
        /// The bivector is halved before the exponential, the half-angle form of a rotation spinor;
        /// Matrix4D turns the result into its rotation block.
        /// </summary>
        public Spinor3D GetRotation() { return Spinor3D.Exponential(0.5 * this); }

        ////////////////////////// operators

        ////////////////////////// scalar multiplication

        public static BiVector3D operator *(double lhs, BiVector3D rhs) { return new BiVector3D(lhs * rhs.f, lhs * rhs.g, lhs * rhs.h); }
        public static BiVector3D operator *(BiVector3D lhs, double rhs) { return new BiVector3D(rhs * lhs.f, rhs * lhs.g, rhs * lhs.h); }
        public static BiVector3D operator /(BiVector3D vector, double scalar)
        {
            // One reciprocal and three multiplications: (2, 4, 6) / 2 takes inverse 0.5 and gives
            // (1, 2, 3).
            double inverse = 1.0 / scalar;
            return new BiVector3D(vector.f * inverse, vector.g * inverse, vector.h * inverse);
        }

        ////////////////////////// multivector multiplication

        public static SpinorDual3D operator &(BiVector3D lhs, Vector3D rhs)
        {
            return new SpinorDual3D(Vector3D.OuterProduct(lhs, rhs), Vector3D.InnerProduct(lhs, rhs));
        }

        public static Spinor3D operator &(BiVector3D lhs, BiVector3D rhs)
        {
            // The scalar part is the negated inner product, the same value the * operator below
            // returns, and the bivector part is the outer product.
            return new Spinor3D(-Vector3D.InnerProduct(lhs, rhs), Vector3D.OuterProduct(lhs, rhs));
        }

        public static Spinor3D operator &(BiVector3D lhs, Spinor3D rhs)
        {
            // The bivector part adds the bivector scaled by the spinor's scalar part to the outer
            // product with the spinor.
            double[] outer = Vector3D.OuterProduct(lhs, rhs);
            return new Spinor3D(-Vector3D.InnerProduct(lhs, rhs),
                                lhs.f * rhs.Scalar + outer[0],
                                lhs.g * rhs.Scalar + outer[1],
                                lhs.h * rhs.Scalar + outer[2]);
        }

        public static double operator *(BiVector3D lhs, BiVector3D rhs) { return -Vector3D.InnerProduct(lhs, rhs); }

        public static BiVector3D operator ^(BiVector3D lhs, BiVector3D rhs) { return new BiVector3D(Vector3D.OuterProduct(lhs, rhs)); }

        ////////////////////////// vector addition

        public static BiVector3D operator +(BiVector3D lhs, BiVector3D rhs) { return new BiVector3D(lhs.f + rhs.f, lhs.g + rhs.g, lhs.h + rhs.h); }

        ////////////////////////// vector subtraction

        public static BiVector3D operator -(BiVector3D lhs, BiVector3D rhs) { return new BiVector3D(lhs.f - rhs.f, lhs.g - rhs.g, lhs.h - rhs.h); }

        ////////////////////////// unary negation

        public override string ToString()
        {
            return string.Format("BiVector:{0}, {1}, {2}", this.f, this.g, this.h);
        }


        public static BiVector3D operator -(BiVector3D rhs) { return new BiVector3D(-rhs.f, -rhs.g, -rhs.h); }

        /// <summary>
        /// X, Y and Z expose f, g and h under the names OpticLens uses for its two-dimensional
        /// Jacobian steps.
        /// </summary>
        public double X { get { return this.f; } }
        public double Y { get { return this.g; } }
        public double Z { get { return this.h; } }
    }
}
