/*
 * Represents an affine transform as a 4x4 matrix acting on row vectors: a point is multiplied from
 * the left, the upper 3x3 block carries rotation and scale, and row 3 carries the translation. The
 * spinor constructor builds either the forward transform or its inverse from a spinor, scale and
 * shift; the two smaller constructors reach it by turning a BiVector3D into a spinor. Multiply and
 * the * operator chain transforms, TransformVector applies one to a Vector3D, and the Translate
 * setters overwrite the translation row afterwards.
 */
using System;

namespace Brimeto.Vce.Geometry
{
    public class Matrix4D
    {
      public enum  TransformType
        {
             Normal,        // .Transform = B->A, .Inverse = A->B
             Inverse,       // .Transform = A->B, .Inverse = B->A
             ForwardFC,     // .Transform = B->A, .Inverse = B->A and Focal Com is Translated from A
             ReverseFC      // .Transform = B->A, .Inverse = B->A and Focal Com is Translated from B
        }
        /// <summary>
        /// Default Constructor
        /// </summary>
        public Matrix4D()
        {
            // Starts as the identity; every other entry keeps the default 0.
            this.m_00 = this.m_11 = this.m_22 = this.m_33 = 1.0;
        }

        /// <summary>
        /// Copy Constructor
        /// </summary>
        /// <param name="a"></param>
        public Matrix4D(Matrix4D a)
        {
            this.m_00 = a.m_00;
            this.m_01 = a.m_01;
            this.m_02 = a.m_02;
            this.m_03 = a.m_03;
            this.m_10 = a.m_10;
            this.m_11 = a.m_11;
            this.m_12 = a.m_12;
            this.m_13 = a.m_13;
            this.m_20 = a.m_20;
            this.m_21 = a.m_21;
            this.m_22 = a.m_22;
            this.m_23 = a.m_23;
            this.m_30 = a.m_30;
            this.m_31 = a.m_31;
            this.m_32 = a.m_32;
            this.m_33 = a.m_33;
        }

        /// <summary>
        /// Scale Free Constructor
        /// </summary>
        /// <param name="type"></param>
        /// <param name="rotationAtoB"></param>
        /// <param name="shiftAtoB"></param>
        public Matrix4D(TransformType type, BiVector3D rotationAtoB, Vector3D shiftAtoB) : this(type, 1.0, rotationAtoB, shiftAtoB) { }

        /// <summary>
        /// Scale Constructor
        /// </summary>
        /// <param name="type"></param>
        /// <param name="scaleAtoB"></param>
        /// <param name="rotationAtoB"></param>
        /// <param name="shiftAtoB"></param>
        public Matrix4D(TransformType type, double scaleAtoB, BiVector3D rotationAtoB, Vector3D shiftAtoB) : this(type, scaleAtoB, rotationAtoB.GetRotation(), shiftAtoB) { }

        /// <summary>
        /// Spinor Constructor
        /// </summary>
        /// <param name="type"></param>
        /// <param name="scaleAtoB"></param>
        /// <param name="spinor">spinor</param>
        /// <param name="shiftAtoB"></param>
        public Matrix4D(TransformType type, double scaleAtoB, Spinor3D spinor, Vector3D shiftAtoB)
        {
            // Normal and ReverseFC take the counter-clockwise matrix with the scale and shift
            // unchanged; Inverse and ForwardFC take the clockwise matrix with the reciprocal
            // scale, so a scale of 2 becomes 0.5.
            double[,] t;
            // Set matrix based on desired transform type.
            if (type == TransformType.Normal || type == TransformType.ReverseFC)
            {
                t = spinor.MatrixCCW;
            }
            else
            {
                t = spinor.MatrixCW;
                scaleAtoB = 1.0 / scaleAtoB;
            }
            // Each entry m_ij takes t[j, i], so the stored block is the transpose of the spinor
            // matrix; because vectors multiply from the left, a row vector v comes out as scale
            // times t applied to v.
            this.m_00 = scaleAtoB * t[0, 0];
            this.m_01 = scaleAtoB * t[1, 0];
            this.m_02 = scaleAtoB * t[2, 0];
            // Column 3 gets 0 here and m_33 gets 1 below, keeping the matrix affine, which
            // TransformVector relies on since it never reads that column.
            this.m_03 = 0.0;
            this.m_10 = scaleAtoB * t[0, 1];
            this.m_11 = scaleAtoB * t[1, 1];
            this.m_12 = scaleAtoB * t[2, 1];
            this.m_13 = 0.0;
            this.m_20 = scaleAtoB * t[0, 2];
            this.m_21 = scaleAtoB * t[1, 2];
            this.m_22 = scaleAtoB * t[2, 2];
            this.m_23 = 0.0;

            // Find the translation.
            if (type == TransformType.Normal || type == TransformType.ReverseFC)
            {
                // The forward case adds the shift directly: v' = s·t·v + shift.
                this.m_30 = shiftAtoB.X;
                this.m_31 = shiftAtoB.Y;
                this.m_32 = shiftAtoB.Z;
                this.m_33 = 1.0;
            }
            else
            {
                // The inverse case moves the shift inside the rotation: v' = s·t·(v - shift). With
                // spinor matrices equal to the identity, scale 2 and shift (1, 0, 0), Normal maps
                // v to 2v + (1, 0, 0) while Inverse maps it to 0.5(v - (1, 0, 0)), which undoes
                // it.
                this.m_30 = -scaleAtoB * (t[0, 0] * shiftAtoB.X + t[0, 1] * shiftAtoB.Y + t[0, 2] * shiftAtoB.Z);
                this.m_31 = -scaleAtoB * (t[1, 0] * shiftAtoB.X + t[1, 1] * shiftAtoB.Y + t[1, 2] * shiftAtoB.Z);
                this.m_32 = -scaleAtoB * (t[2, 0] * shiftAtoB.X + t[2, 1] * shiftAtoB.Y + t[2, 2] * shiftAtoB.Z);
                this.m_33 = 1.0;
            }
        }

        /// <summary>
        /// Multiplies two matrices
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public static Matrix4D Multiply(Matrix4D a, Matrix4D b)
        {
            // Starts as identity, but every entry is overwritten below.
            Matrix4D v = new Matrix4D();

            // Row-by-column product a·b; with row vectors and affine inputs, v·(a·b) applies a
            // first and then b.
            v.m_00 = a.m_00 * b.m_00 + a.m_01 * b.m_10 + a.m_02 * b.m_20 + a.m_03 * b.m_30;
            v.m_01 = a.m_00 * b.m_01 + a.m_01 * b.m_11 + a.m_02 * b.m_21 + a.m_03 * b.m_31;
            v.m_02 = a.m_00 * b.m_02 + a.m_01 * b.m_12 + a.m_02 * b.m_22 + a.m_03 * b.m_32;
            v.m_03 = a.m_00 * b.m_03 + a.m_01 * b.m_13 + a.m_02 * b.m_23 + a.m_03 * b.m_33;
            v.m_10 = a.m_10 * b.m_00 + a.m_11 * b.m_10 + a.m_12 * b.m_20 + a.m_13 * b.m_30;
            v.m_11 = a.m_10 * b.m_01 + a.m_11 * b.m_11 + a.m_12 * b.m_21 + a.m_13 * b.m_31;
            v.m_12 = a.m_10 * b.m_02 + a.m_11 * b.m_12 + a.m_12 * b.m_22 + a.m_13 * b.m_32;
            v.m_13 = a.m_10 * b.m_03 + a.m_11 * b.m_13 + a.m_12 * b.m_23 + a.m_13 * b.m_33;
            v.m_20 = a.m_20 * b.m_00 + a.m_21 * b.m_10 + a.m_22 * b.m_20 + a.m_23 * b.m_30;
            v.m_21 = a.m_20 * b.m_01 + a.m_21 * b.m_11 + a.m_22 * b.m_21 + a.m_23 * b.m_31;
            v.m_22 = a.m_20 * b.m_02 + a.m_21 * b.m_12 + a.m_22 * b.m_22 + a.m_23 * b.m_32;
            v.m_23 = a.m_20 * b.m_03 + a.m_21 * b.m_13 + a.m_22 * b.m_23 + a.m_23 * b.m_33;
            v.m_30 = a.m_30 * b.m_00 + a.m_31 * b.m_10 + a.m_32 * b.m_20 + a.m_33 * b.m_30;
            v.m_31 = a.m_30 * b.m_01 + a.m_31 * b.m_11 + a.m_32 * b.m_21 + a.m_33 * b.m_31;
            v.m_32 = a.m_30 * b.m_02 + a.m_31 * b.m_12 + a.m_32 * b.m_22 + a.m_33 * b.m_32;
            v.m_33 = a.m_30 * b.m_03 + a.m_31 * b.m_13 + a.m_32 * b.m_23 + a.m_33 * b.m_33;

            return v;
        }

        /// <summary>
        /// These setters replace one translation entry and leave rotation and scale untouched;
        /// there are no matching getters.
        /// </summary>
        public double TranslateX { set { this.m_30 = value; } }
        public double TranslateY { set { this.m_31 = value; } }
        public double TranslateZ { set { this.m_32 = value; } }

        public Vector3D TransformVector(Vector3D vector)
        {
            // Computes v·M for the point (f, g, h, 1): the 3x3 block mixes the components and row
            // 3 adds the translation; column 3 is not read, so no division by a w component takes
            // place.
            return new Vector3D(vector.f * this.m_00 + vector.g * this.m_10 + vector.h * this.m_20 + this.m_30,
                                vector.f * this.m_01 + vector.g * this.m_11 + vector.h * this.m_21 + this.m_31,
                                vector.f * this.m_02 + vector.g * this.m_12 + vector.h * this.m_22 + this.m_32);
        }

        public static bool operator == (Matrix4D lhs, Matrix4D rhs)
        {
            // If both are null, or both are same instance, return true.
            if (System.Object.ReferenceEquals(lhs, rhs))
                return true;

            // Cast to object to avoid calling this operator recursively
            if (((object)lhs == null) || ((object)rhs == null))
                return false;

            // Any difference at least as large as double.Epsilon, the smallest positive double,
            // counts as unequal, so two finite entries must match exactly.
            if (Math.Abs(lhs.m_00 - rhs.m_00) >= double.Epsilon) return false;
            if (Math.Abs(lhs.m_01 - rhs.m_01) >= double.Epsilon) return false;
            if (Math.Abs(lhs.m_02 - rhs.m_02) >= double.Epsilon) return false;
            if (Math.Abs(lhs.m_03 - rhs.m_03) >= double.Epsilon) return false;
            if (Math.Abs(lhs.m_10 - rhs.m_10) >= double.Epsilon) return false;
            if (Math.Abs(lhs.m_11 - rhs.m_11) >= double.Epsilon) return false;
            if (Math.Abs(lhs.m_12 - rhs.m_12) >= double.Epsilon) return false;
            if (Math.Abs(lhs.m_13 - rhs.m_13) >= double.Epsilon) return false;
            if (Math.Abs(lhs.m_20 - rhs.m_20) >= double.Epsilon) return false;
            if (Math.Abs(lhs.m_21 - rhs.m_21) >= double.Epsilon) return false;
            if (Math.Abs(lhs.m_22 - rhs.m_22) >= double.Epsilon) return false;
            if (Math.Abs(lhs.m_23 - rhs.m_23) >= double.Epsilon) return false;
            if (Math.Abs(lhs.m_30 - rhs.m_30) >= double.Epsilon) return false;
            if (Math.Abs(lhs.m_31 - rhs.m_31) >= double.Epsilon) return false;
            if (Math.Abs(lhs.m_32 - rhs.m_32) >= double.Epsilon) return false;
            if (Math.Abs(lhs.m_33 - rhs.m_33) >= double.Epsilon) return false;

            return true;
        }
        public static bool operator != (Matrix4D lhs, Matrix4D rhs)
        {
            return !(lhs == rhs);
        }

        /// <summary>
        /// Same as Multiply, so lhs * rhs applies lhs first when transforming row vectors.
        /// </summary>
        public static Matrix4D operator * (Matrix4D lhs, Matrix4D rhs) { return Matrix4D.Multiply(lhs, rhs); }

        /// <summary>
        /// Requires the exact runtime type before deferring to the == operator.
        /// </summary>
        public override bool Equals(object rhs)
        {
            if (rhs == null || GetType() != rhs.GetType())
                return false;

            Matrix4D a = (Matrix4D)rhs;
            return (this == a);
        }
        public override int GetHashCode() {

            return (this.m_00.GetHashCode()   ^ this.m_01.GetHashCode()  ^ this.m_02.GetHashCode()  ^ this.m_03.GetHashCode() ^ 
                    this.m_10.GetHashCode() ^ this.m_11.GetHashCode() ^ this.m_12.GetHashCode() ^ 
                    this.m_20.GetHashCode() ^ this.m_21.GetHashCode()  ^ this.m_22.GetHashCode() ^ 
                    this.m_30.GetHashCode() ^ this.m_31.GetHashCode()  ^ this.m_32.GetHashCode());
        }

        /// <summary>
        /// Entry m_ij sits in row i and column j; row 3 holds the translation and column 3 the
        /// affine 0, 0, 0, 1.
        /// </summary>
        private double m_00, m_01, m_02, m_03;
        private double m_10, m_11, m_12, m_13;
        private double m_20, m_21, m_22, m_23;
        private double m_30, m_31, m_32, m_33;

    }
}
