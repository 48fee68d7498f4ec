using System;
using Brimeto.Geodetic.Math;

namespace Brimeto.Vce.Geometry
{
    ///<summary>
    /// The Spinor3D type represents a spinor in three-dimensional space.
    /// Internally, the spinor is represented by the parameters a, f, g, and h.
    /// The values f, g, and h are the parameters of a bivector.
    /// The value a is a scalar.
    /// Together, these values represent a rotation about the bivector.
    /// Multiplying a vector by the internal rotation matrix will rotate it clockwise relative to the bivector.
    /// Multiplying a vector by the transpose of rotation matrix (the reverse Spinor) will rotate it counter-clockwise relative to the bivector.
    /// </summary>
    public struct Spinor3D : IVector3D
    {
        /// <summary>
        /// The scalar part of the spinor bivector.
        /// </summary>
        public double scalar;
        /// <summary>
        /// The first bivector component of the spinor.
        /// </summary>
        public double f;
        /// <summary>
        /// The second bivector component of the spinor.
        /// </summary>
        public double g;
        /// <summary>
        /// The third bivector component of the spinor.
        /// </summary>
        public double h;

        /// <summary>
        /// Initializes a new spinor instance using a supplied Spinor3D.
        /// </summary>
        /// <param name="spinor"> An existing spinor instance. </param>
        public Spinor3D(Spinor3D spinor)
        :this(spinor.scalar, spinor.f, spinor.g, spinor.h)
        {
        }

        /// <summary>
        /// Initializes a new spinor using a scalar and separate vectors.
        /// </summary>
        /// <param name="scalar"> The scalar component. </param>
        /// <param name="f"> The first vector parameter of the Spinor3D. </param>
        /// <param name="g"> The second vector parameter of the Spinor3D. </param>
        /// <param name="h"> The third vector parameter of the bispinorvector. </param>
        public Spinor3D(double scalar, double f, double g, double h)
        {
            this.scalar = scalar;

            this.f = f;
            this.g = g;
            this.h = h;
        }

        /// <summary>
        /// Initializes a new spinor using a scalar and vector.
        /// </summary>
        /// <param name="scalar"> The scalar component. </param>
        /// <param name="values"> The bispinorvector parameter array. </param>
        public Spinor3D(double scalar, double[] values)
        :this (scalar, values[0], values[1], values[2])
        {
        }

        /// <summary>
        /// Initializes a new spinor corresponding to the coordinate frame described by a given BiVector.
        /// </summary>
        /// <param name="biVector"> The biVector that determines the new frame of reference. </param>
        public Spinor3D(BiVector3D biVector)
        :this (Exponential(0.5 * biVector))
        {
        }

        /// <summary>
        /// Initializes a new spinor corresponding to the coordinate frame described by a given scalar and BiVector.
        /// </summary>
        /// <param name="scalar"> The scalar component of the spinor </param>
        /// <param name="biVector"> The biVector that determines the new frame of reference. </param>
        public Spinor3D(double scalar, BiVector3D biVector)
        :this (scalar, biVector.f, biVector.g, biVector.h)
        {
        }

        /// <summary>
        /// Gets or sets the scalar component of the spinor.
        /// </summary>
        public double Scalar
        {
            get { return this.scalar; }
            set { this.scalar = value;}
        }
        /// <summary>
        /// Gets the BiVector values of the spinor.
        /// </summary>
        public BiVector3D BiVector
        {
            get
            {
                return new BiVector3D(f, g, h);
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance represents a valid spinor.
        /// </summary>
        public bool IsValid { get { return !double.IsNaN(this.scalar) && Vector3D.Valid(this); } }

        /// <summary>
        /// Gets a reverse of this spinor with its BiVector component reversed.
        /// </summary>
        public Spinor3D Reverse { get { return new Spinor3D(this.scalar, -this.f, -this.g, -this.h); } }

        /// <summary>
        /// Gets the CCW matrix for this spinorvector instance.
        /// </summary>
        public double[,] MatrixCCW
        {
            // The counter-clockwise matrix is built from the reverse spinor; for a unit spinor
            // this equals the transpose of the clockwise matrix.
            get { return this.Reverse.MatrixCW; }
        }
        /// <summary>
        /// Gets the CW matrix for this spinorvector instance.
        /// </summary>
        public double[,] MatrixCW
        {
            get
            {
                // Every entry is first set to zero, so the matrix is fully defined even if only
                // some entries are written later.
                double[,] m = new double[3,3];

                // A spinor holding any NaN yields the identity matrix instead of a matrix of NaN
                // values, so a rotation with it leaves vectors unchanged.
                if (IsValid)
                {
                    // These squares and cross terms are the standard rotation matrix of a unit
                    // spinor; the result is a pure rotation only when scalar² + f² + g² + h² is 1,
                    // and otherwise every entry is scaled by that sum.
                    double aa = this.scalar*this.scalar;
                    double ff = this.f*this.f;
                    double gg = this.g*this.g;
                    double hh = this.h*this.h;

                    double af = this.scalar*this.f;
                    double ag = this.scalar*this.g;
                    double ah = this.scalar*this.h;

                    double fg = this.f*this.g;
                    double fh = this.f*this.h;
                    double gh = this.g*this.h;

                    // With the identity spinor (1, 0, 0, 0) every off-diagonal term is zero and
                    // the diagonal is 1, so the matrix is the identity.
                    m[0,0] = aa + ff - gg - hh;
                    m[0,1] = 2.0*(fg + ah);
                    m[0,2] = 2.0*(fh - ag);
                    m[1,0] = 2.0*(fg - ah);
                    m[1,1] = aa - ff + gg - hh;
                    m[1,2] = 2.0*(gh + af);
                    m[2,0] = 2.0*(fh + ag);
                    m[2,1] = 2.0*(gh - af);
                    m[2,2] = aa - ff - gg + hh;
                }
                else
                {
                    m[0,0] = 1.0;
                    m[0,1] = 0.0;
                    m[0,2] = 0.0;
                    m[1,0] = 0.0;
                    m[1,1] = 1.0;
                    m[1,2] = 0.0;
                    m[2,0] = 0.0;
                    m[2,1] = 0.0;
                    m[2,2] = 1.0;
                }
                return m;
            }
        }

        /// <summary>
        /// Determines whether another instance of Spinor3D is equal to this instance.
        /// </summary>
        /// <param name="comparison"> Another object is to compare with this instance. </param>
        /// <returns> true if this instance is equal to value; otherwise, false. </returns>
        public override bool Equals(Object comparison)
        {
            if (!(comparison is Spinor3D)) return false;
            // The scalar is compared with the same 13-digit, 1E-12 tolerance that Vector3D.Equals
            // applies to f, g and h through X, Y and Z.
            return DoubleComparer.Equals(this.scalar, ((Spinor3D)comparison).scalar, DoubleComparer.SignificantDigits._13, 1E-12) && Vector3D.Equals(this, (Spinor3D)comparison);
        }

        /// <summary>
        /// Returns the hash code for this instance.
        /// </summary>
        /// <returns> A 32-bit signed integer that is the hash code for this instance. </returns>
        public override int GetHashCode()
        {
            // Equality is tolerant but this hash uses exact component values, so two spinors that
            // compare equal can still hash differently.
            return base.GetHashCode() + this.scalar.GetHashCode() + this.f.GetHashCode() + this.g.GetHashCode() + this.h.GetHashCode();
        }

        /// <summary>
        /// Gets the magnitude of the spinor.
        /// </summary>
        public double Magnitude
        {
            // Sums the squares of all four components through the shared IVector3D inner product,
            // which reads f, g and h as X, Y and Z.
            get { return Math.Sqrt(this.scalar*this.scalar + Vector3D.InnerProduct(this,this)); }
        }

        /// <summary>
        /// Gets the cartesian angle represented by the 3D spinor.
        /// </summary>
        public BiVector3D GetAngle()
        {
            // The logarithm carries half the rotation angle in its bivector, so doubling it gives
            // the full angle; this mirrors the 0.5 factor in the bivector constructor.
            return 2.0*Logarithm().BiVector;
        }

        /// <summary>
        /// Exponential of the supplied bivector.
        /// </summary>
        public static Spinor3D Exponential(BiVector3D biVector)
        {
            double magnitude = biVector.Magnitude;

            // A bivector magnitude below this tiny threshold is treated as zero, which avoids
            // dividing by zero below and returns the identity spinor.
            if (magnitude < 2.2250738e-308)
            {
                return new Spinor3D(1.0, BiVector3D.Zero);
            }

            // sin(m)/m scales the bivector to unit length times sin(m); for example m = π/4 gives
            // scalar ≈ 0.7071 and a bivector part of length ≈ 0.7071.
            return new Spinor3D(Math.Cos(magnitude), (1.0/magnitude)*Math.Sin(magnitude)*(biVector));
        }

        /// <summary>
        /// Logarithm of this spinor.
        /// </summary>
        public Spinor3D Logarithm()
        {
            BiVector3D biVector = BiVector;
            // Per the inline note the product is an inner product; a bivector squares to a
            // negative value, so negating it before the square root gives a real magnitude.
            double biVectorMagnitude = Math.Sqrt(-1.0*(biVector*biVector)); // * is Inner Product
            // With a near-zero bivector, a negative scalar means a half-turn whose axis cannot be
            // recovered, so the result is marked invalid with NaN rather than given an arbitrary
            // axis.
            if (biVectorMagnitude < 2.2250738e-15)
            {
                if (scalar < 0) return new Spinor3D(double.NaN, BiVector3D.Invalid);
                return new Spinor3D(Math.Log(Magnitude), BiVector3D.Zero);
            }

            // Atan2 of the bivector length and the scalar gives the half-angle in the range 0 to π
            // and stays stable when the scalar is near zero.
            double phi = Math.Atan2(biVectorMagnitude, Scalar);
            // The scalar part is the log of the magnitude, so it is 0 for a unit spinor; the
            // bivector is rescaled so its length equals the half-angle phi.
            return new Spinor3D(Math.Log(Magnitude), biVector*(phi/biVectorMagnitude));
        }

        ///<summary>
        /// Rotates a vector to the spinors's CCW (counter clock wise) orientation. i.e. transposes the rotation matrix.
        /// </summary>
        /// <param name="vector"> The vector to be rotated.</param>
        /// <returns> The rotated vector. </returns>
        public Vector3D RotateCCW(Vector3D vector)
        {
            if (IsValid)
            {
                // The sandwich of reverse, vector and spinor applies the rotation; a vector whose
                // spinor holds any NaN is returned as it was.
                return ((this.Reverse & vector) & this).Vector;
            }
            else
            {
                return vector;
            }
        }

        ///<summary>
        /// Scale a Spinor by scalar value.
        /// </summary>
        /// <param name="lhs"> Spinor to be scaled. </param>
        /// <param name="rhs"> Scalar value to scale Spinor by. </param>
        /// <returns> Scaled Spinor. </returns>
        public static Spinor3D operator *(Spinor3D lhs, double rhs)
        {
            // Both the scalar and the bivector are scaled, so the scaled spinor's magnitude
            // changes by the factor rhs.
            return new Spinor3D(lhs.scalar*rhs, lhs.BiVector*rhs);
        }

        ///<summary>
        /// Scale a Spinor by scalar value.
        /// </summary>
        /// <param name="lhs"> Spinor to be scaled. </param>
        /// <param name="rhs"> Scalar value to scale Spinor by. </param>
        /// <returns> Scaled Spinor. </returns>
        public static Spinor3D operator *(double lhs, Spinor3D rhs)
        {
            return new Spinor3D(rhs.scalar*lhs, rhs.BiVector*lhs);
        }

        ///<summary>
        /// Outer exterior product of a Spinor3D and a Vector3D. The result is a SpinorDual3D.
        /// </summary>
        /// <param name="lhs"> Spinor to compose. </param>
        /// <param name="rhs"> Vector to compose. </param>
        /// <returns> The geometric product of the two operatns. </returns>
        public static SpinorDual3D operator &(Spinor3D lhs, Vector3D rhs)
        {
            // The scalar times the vector gives the vector part, while the inner product of the
            // bivector with the vector becomes the trivector part.
            double[] outerProduct = Vector3D.OuterProduct(lhs, rhs);

            return new SpinorDual3D(lhs.Scalar*rhs.f + outerProduct[0], lhs.Scalar*rhs.g + outerProduct[1],
                                    lhs.Scalar*rhs.h + outerProduct[2], Vector3D.InnerProduct(lhs, rhs));
        }

        ///<summary>
        /// Outer exterior product of a Spinor3D and a my BiVector3D. The result is a Spinor3D.
        /// </summary>
        /// <param name="lhs"> Spinor to compose. </param>
        /// <param name="rhs"> BiVector to compose. </param>
        /// <returns> The geometric product of the two operatns. </returns>
        public static Spinor3D operator &(Spinor3D lhs, BiVector3D rhs)
        {
            double[] outerProduct = Vector3D.OuterProduct(lhs, rhs);

            // The bivector-by-bivector inner product goes into the scalar with a negative sign,
            // matching a bivector that squares to a negative value.
            return new Spinor3D (-Vector3D.InnerProduct(lhs, rhs),
            lhs.Scalar*rhs.f + outerProduct[0], lhs.Scalar*rhs.g + outerProduct[1], lhs.Scalar*rhs.h + outerProduct[2]);
        }

        ///<summary>
        /// Outer exterior product of a Spinor3D and a my Spinor3D. The result is a Spinor3D.
        /// </summary>
        /// <param name="lhs"> Spinor to compose. </param>
        /// <param name="rhs"> BiVector to compose. </param>
        /// <returns> The geometric product of the two operators. </returns>
        public static Spinor3D operator &(Spinor3D lhs, Spinor3D rhs)
        {
            double[] outerProduct = Vector3D.OuterProduct(lhs, rhs);

            // Full spinor product: scalars multiply, minus the bivector inner product, and each
            // bivector is scaled by the other's scalar plus the outer-product term.
            return new Spinor3D(lhs.Scalar*rhs.Scalar - Vector3D.InnerProduct(lhs, rhs),
                                lhs.Scalar*rhs.f + lhs.f*rhs.Scalar + outerProduct[0], lhs.Scalar*rhs.g + lhs.g*rhs.Scalar + outerProduct[1],
                                lhs.Scalar*rhs.h + lhs.h*rhs.Scalar + outerProduct[2]);
        }

        ///<summary>
        /// Outer exterior product of a Spinor3D and a BiVector3D. The result is a SpinorDual3D.
        /// </summary>
        /// <param name="lhs"> Spinor to compose. </param>
        /// <param name="rhs"> BiVector to compose. </param>
        /// <returns> The geometric product of the two operatns. </returns>
        public static SpinorDual3D operator &(Spinor3D lhs, SpinorDual3D rhs)
        {
            double[] outerProduct = Vector3D.OuterProduct(lhs, rhs);

            // The trivector part of rhs mixes into the vector part with the sign shown, and into
            // the new trivector through the left scalar.
            return new SpinorDual3D(lhs.Scalar*rhs.f - lhs.f*rhs.TriVector + outerProduct[0], lhs.Scalar*rhs.g - lhs.g*rhs.TriVector + outerProduct[1],
            lhs.Scalar*rhs.h - lhs.h*rhs.TriVector + outerProduct[2],
            lhs.Scalar*rhs.TriVector + Vector3D.InnerProduct(lhs, rhs));
        }

        /// <summary>
        /// Addition of spinors.
        /// </summary>
        /// <param name="lhs"> An left spinor for addition. </param>
        /// <param name="rhs"> An right spinor for addition. </param>
        /// <returns> The addition of the spinors. </returns>
        public static Spinor3D operator +(Spinor3D lhs, Spinor3D rhs)
        {
            return new Spinor3D(lhs.Scalar + rhs.Scalar,
                                lhs.f + rhs.f,
                                lhs.g + rhs.g,
                                lhs.h + rhs.h);
        }

        /// <summary>
        /// Subtraction of spinors.
        /// </summary>
        /// <param name="lhs"> An left spinor for subtraction. </param>
        /// <param name="rhs"> An right spinor for subtraction. </param>
        /// <returns> The subtraction of the spinors. </returns>
        public static Spinor3D operator -(Spinor3D lhs, Spinor3D rhs)
        {
            return new Spinor3D(lhs.Scalar - rhs.Scalar,
                                lhs.f - rhs.f,
                                lhs.g - rhs.g,
                                lhs.h - rhs.h);
        }

        /// <summary>
        /// Invert a given spinor.
        /// </summary>
        /// <param name="rhs"> The spinor to invert </param>
        public static Spinor3D operator -(Spinor3D rhs)
        {
            // Negating all four components gives the same rotation matrix, because every entry
            // there is a product of two components.
            return(new Spinor3D(-rhs.scalar,
                                -rhs.f,
                                -rhs.g,
                                -rhs.h));
        }

        ///<summary>
        /// Overridden string output data.
        /// </summary>
        public override string ToString()
        {
            return String.Format("Scalar:{0} {1}", scalar, BiVector);
        }

        /// <summary> The X value of this spinor. </summary>
        public double X { get { return f; } private set { f = value; } }
        /// <summary> The Y value of this spinor. </summary>
        public double Y { get { return g; } private set { g = value; } }
        /// <summary> The Z value of this spinor. </summary>
        public double Z { get { return h; } private set { h = value; } }
    }
}
