/*
 * Checks Spinor3D rotations made from BiVector3D angles. It covers rotating a vector
 * counterclockwise, reading the rotation matrix, reversing the rotation, taking exponential and
 * logarithm between angles and spinors, and how a NaN spinor behaves.
 */
using System;
using Brimeto.Vce.Geometry;
using Xunit;

namespace Brimeto.PrecisionSdk.Tests
{
    public class RotationTests
    {
        private static readonly Vector3D X = new Vector3D(1, 0, 0);

        [Fact]
        public void QuarterTurnAboutZRotatesXIntoY()
        {
            Spinor3D rotation = new BiVector3D(0, 0, Math.PI / 2).GetRotation();

            Assert.Equal(new Vector3D(0, 1, 0), rotation.RotateCCW(X));
            double[,] matrix = rotation.MatrixCCW;
            // The first column of MatrixCCW is the image of X, which is (0,1,0) for this quarter
            // turn.
            Assert.Equal(new Vector3D(0, 1, 0), new Vector3D(matrix[0, 0], matrix[1, 0], matrix[2, 0]));
            // A spinor built from an angle has unit magnitude.
            Assert.Equal(1.0, rotation.Magnitude, 12);
            Assert.Equal(new Vector3D(1, 0, 0), rotation.Reverse.RotateCCW(new Vector3D(0, 1, 0)));
        }

        [Fact]
        public void LogarithmUndoesExponentialAndMarksTheHalfTurnInvalid()
        {
            BiVector3D angle = new BiVector3D(0.1, 0.2, 0.3);

            Assert.Equal(new Spinor3D(0, angle), Spinor3D.Exponential(angle).Logarithm());
            Assert.Equal(new Spinor3D(0, BiVector3D.Zero), Spinor3D.Exponential(BiVector3D.Zero).Logarithm());
            Assert.Equal(angle, new Spinor3D(angle).GetAngle());
            // A spinor with scalar -1 and no bivector part has no defined axis, so its logarithm
            // is invalid.
            Assert.False(new Spinor3D(-1, BiVector3D.Zero).Logarithm().IsValid);
        }

        [Fact]
        public void InvalidSpinorLeavesVectorsAsTheyAre()
        {
            Spinor3D invalid = new Spinor3D(double.NaN, BiVector3D.Zero);

            // A NaN scalar yields the identity matrix, so vectors pass through it unchanged.
            Assert.Equal(new double[,] { { 1, 0, 0 }, { 0, 1, 0 }, { 0, 0, 1 } }, invalid.MatrixCW);
            Assert.Equal(X, invalid.RotateCCW(X));
        }
    }
}
