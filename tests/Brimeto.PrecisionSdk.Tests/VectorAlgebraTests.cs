/*
 * Checks Vector3D arithmetic and its dual BiVector3D form: ^ as the cross or wedge product, * as
 * the dot product, and & as the product into spinors. It also covers magnitude, direction, the
 * angle between two vectors, and how NaN, zero, parallel and opposite vectors are handled.
 */
using System;
using System.Collections.Generic;
using Brimeto.Vce.Geometry;
using Xunit;

namespace Brimeto.PrecisionSdk.Tests
{
    public class VectorAlgebraTests
    {
        private static readonly Vector3D X = new Vector3D(1, 0, 0);
        private static readonly Vector3D Y = new Vector3D(0, 1, 0);

        [Fact]
        public void VectorOperatorsFollowTheirAlgebra()
        {
            Vector3D a = new Vector3D(1, 2, 3);
            Vector3D b = new Vector3D(4, 5, 6);

            // Worked case: (2*6-3*5, 3*4-1*6, 1*5-2*4) = (-3,6,-3).
            Assert.Equal(new Vector3D(-3, 6, -3), a ^ b);
            Assert.Equal(32.0, a * b);
            Assert.Equal(new Vector3D(5, 7, 9), a + b);
            Assert.Equal(new Vector3D(-3, -3, -3), a - b);
            Assert.Equal(new Vector3D(2, 4, 6), 2 * a);
            Assert.Equal(new Vector3D(0.5, 1, 1.5), a / 2);
            Assert.Equal(5.0, new Vector3D(3, 4, 0).Magnitude);
            Assert.Equal(new Vector3D(0.6, 0.8, 0), new Vector3D(3, 4, 0).Direction);
            // Taking the dual of each vector and subtracting gives the same components as a - b.
            Assert.Equal(new BiVector3D(-3, -3, -3), a.Dual - b.Dual);
            Assert.Equal(new BiVector3D(3, -6, 3), a.Dual ^ b.Dual);
            // Taking the dual twice negates the vector.
            Assert.Equal(new Vector3D(-1, -2, -3), a.Dual.Dual);
            // X & Y gives a spinor whose only nonzero component is the last one.
            Assert.Equal(new Spinor3D(0, 0, 0, 1), X & Y);
            // The dot product of the duals is the negative of a * b, which is 32.
            Assert.Equal(-32.0, a.Dual * b.Dual);
            Assert.Contains(a & b.Dual, new HashSet<SpinorDual3D> { a & b.Dual });
            Assert.True(a.IsValid);
            Assert.False(Vector3D.Invalid.IsValid);
            Assert.Equal(0.0, Vector3D.Zero.Magnitude);
        }

        [Fact]
        public void DotProductIsPlanarWhenAComponentIsNaN()
        {
            // A NaN in Z is left out, giving 1*3 + 2*4 = 11. A NaN in X makes the whole result
            // NaN.
            Assert.Equal(11.0, new Vector3D(1, 2, double.NaN) * new Vector3D(3, 4, 5));
            Assert.True(double.IsNaN(new Vector3D(double.NaN, 2, 3) * new Vector3D(3, 4, 5)));
        }

        [Fact]
        public void ZeroVectorHasNoDirection()
        {
            // The zero vector cannot be normalised, so its direction is invalid instead of a
            // division by zero.
            Assert.False(Vector3D.Zero.Direction.IsValid);
        }

        [Fact]
        public void AngleFromXIntoYIsAQuarterTurnAboutZ()
        {
            Assert.Equal(new BiVector3D(0, 0, Math.PI / 2), Vector3D.AngleBetween(X, Y));
        }

        [Fact]
        public void ParallelVectorsHaveNoAngleAndOppositeOnesNoAxis()
        {
            // Vectors pointing the same way have a zero angle whatever their lengths.
            Assert.Equal(BiVector3D.Zero, Vector3D.AngleBetween(new Vector3D(2, 2, 2), new Vector3D(1, 1, 1)));
            Assert.Equal(BiVector3D.Zero, Vector3D.AngleBetween(new Vector3D(0.3, 0.1, 0.7), new Vector3D(0.6, 0.2, 1.4)));
            // Opposite vectors have no unique axis to turn about, so the result is invalid.
            Assert.False(Vector3D.AngleBetween(X, -X).IsValid);
        }
    }
}
