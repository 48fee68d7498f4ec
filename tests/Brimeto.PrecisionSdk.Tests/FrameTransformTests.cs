/*
 * Checks the frame transform built from a scale, a BiVector3D rotation angle and a shift. The
 * Normal type scales, rotates and then shifts a point, and the Inverse type undoes that, so their
 * product maps points onto themselves. ReverseFC and ForwardFC must build the same matrices as
 * Normal and Inverse. Setting translation components moves the origin and makes the matrix unequal
 * to a default one.
 */
using System;
using Brimeto.Vce.Geometry;
using Xunit;

namespace Brimeto.PrecisionSdk.Tests
{
    public class FrameTransformTests
    {
        private static readonly BiVector3D QuarterTurnAboutZ = new BiVector3D(0, 0, Math.PI / 2);
        private static readonly Vector3D Shift = new Vector3D(1, 2, 3);

        [Fact]
        public void NormalTransformScalesRotatesAndShiftsAndInverseMapsBack()
        {
            Matrix4D normal = new Matrix4D(Matrix4D.TransformType.Normal, 2, QuarterTurnAboutZ, Shift);
            Matrix4D inverse = new Matrix4D(Matrix4D.TransformType.Inverse, 2, QuarterTurnAboutZ, Shift);

            // Worked case: (1,0,0) scaled by 2 gives (2,0,0), the quarter turn about Z gives
            // (0,2,0), and the shift (1,2,3) gives (1,4,3).
            Assert.Equal(new Vector3D(1, 4, 3), normal.TransformVector(new Vector3D(1, 0, 0)));
            Assert.Equal(new Vector3D(1, 0, 0), inverse.TransformVector(new Vector3D(1, 4, 3)));
            // Normal times Inverse must act as the identity on any point, not only on the point
            // used above.
            Assert.Equal(new Vector3D(5, -1, 2), (normal * inverse).TransformVector(new Vector3D(5, -1, 2)));
        }

        [Fact]
        public void FocalTransformsBuildTheSameMatricesAsNormalAndInverse()
        {
            Assert.True(new Matrix4D(Matrix4D.TransformType.ReverseFC, 2, QuarterTurnAboutZ, Shift)
                        == new Matrix4D(Matrix4D.TransformType.Normal, 2, QuarterTurnAboutZ, Shift));
            Assert.True(new Matrix4D(Matrix4D.TransformType.ForwardFC, 2, QuarterTurnAboutZ, Shift)
                        == new Matrix4D(Matrix4D.TransformType.Inverse, 2, QuarterTurnAboutZ, Shift));
        }

        [Fact]
        public void TranslationsMoveTheOriginAndBreakEquality()
        {
            Matrix4D translated = new Matrix4D();
            translated.TranslateX = 1;
            translated.TranslateY = 2;
            translated.TranslateZ = 3;

            Assert.Equal(Shift, translated.TransformVector(Vector3D.Zero));
            Assert.True(translated != new Matrix4D());
            Assert.True(new Matrix4D(translated).Equals(translated));
            // Equals and == against null must return false without throwing.
            Assert.False(translated.Equals(null));
            Assert.False(translated == null);
        }
    }
}
