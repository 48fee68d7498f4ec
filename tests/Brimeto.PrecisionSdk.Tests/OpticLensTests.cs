/*
 * Checks the lens model that maps an angle entering the lens to the angle leaving it and back
 * again, for the rectilinear and f-theta types. The Lens helper gives every lens the same
 * distortion terms and decentering, so lenses in these tests differ only by type and
 * magnification. It also covers invalid input, rejected constructor arguments, an undefined lens
 * type, and equality and hashing.
 */
using System;
using System.Collections.Generic;
using Brimeto.Vce.Geometry;
using Xunit;

namespace Brimeto.PrecisionSdk.Tests
{
    public class OpticLensTests
    {
        /// <summary>
        /// Z stays zero because the constructor rejects a decentering with a Z component.
        /// </summary>
        private static readonly BiVector3D Decentering = new BiVector3D(1e-4, -2e-4, 0);

        private static OpticLens Lens(OpticLens.LensType type, double magnification)
        {
            // Six distortion terms are passed. Three are rejected by the constructor.
            return new OpticLens(type, new[] { 0, 0, 0, 0.02, 0, 0.003 }, Decentering, magnification);
        }

        [Theory]
        [InlineData(OpticLens.LensType.Rectilinear)]
        [InlineData(OpticLens.LensType.FTheta)]
        public void EntranceAngleInvertsExitAngle(OpticLens.LensType type)
        {
            OpticLens lens = Lens(type, 1.05);
            BiVector3D angle = new BiVector3D(0.1, -0.05, 0);

            BiVector3D exit = lens.ExitAngle(angle);

            // The lens must bend the angle by more than 1e-3; otherwise the round-trip check below
            // would pass trivially.
            Assert.True((exit - angle).Magnitude > 1e-3);
            // EntranceAngle has to undo ExitAngle to within 1e-12, well below the bend checked
            // above.
            Assert.True((lens.EntranceAngle(exit) - angle).Magnitude < 1e-12);
        }

        [Fact]
        public void InvalidInputsGiveInvalidAndZeroMapsToZero()
        {
            OpticLens lens = Lens(OpticLens.LensType.FTheta, 1.05);

            // A default lens is invalid, and anything it maps comes out invalid rather than
            // throwing.
            Assert.False(new OpticLens().IsValid);
            Assert.False(new OpticLens().ExitAngle(new BiVector3D(0.1, 0, 0)).IsValid);
            Assert.False(lens.ExitAngle(BiVector3D.Invalid).IsValid);
            Assert.False(lens.EntranceAngle(BiVector3D.Invalid).IsValid);
            Assert.Equal(BiVector3D.Zero, lens.ExitAngle(BiVector3D.Zero));
            Assert.Equal(BiVector3D.Zero, lens.EntranceAngle(BiVector3D.Zero));
        }

        [Fact]
        public void ConstructorRefusesZDecenteringAndTooFewDistortionTerms()
        {
            Assert.Throws<ArgumentOutOfRangeException>(() => new OpticLens(OpticLens.LensType.Rectilinear, new double[4], new BiVector3D(0, 0, 1e-4), 1));
            Assert.Throws<ArgumentOutOfRangeException>(() => new OpticLens(OpticLens.LensType.Rectilinear, new double[3], BiVector3D.Zero, 1));
        }

        [Fact]
        public void UndefinedLensTypeCannotMapAngles()
        {
            // The value 3 is not one of the two types tested above. The constructor accepts it,
            // but both mapping directions throw.
            OpticLens lens = Lens((OpticLens.LensType)3, 1);

            Assert.Throws<InvalidOperationException>(() => lens.ExitAngle(new BiVector3D(0.1, 0, 0)));
            Assert.Throws<InvalidOperationException>(() => lens.EntranceAngle(new BiVector3D(0.1, 0, 0)));
        }

        [Fact]
        public void LensesAreEqualOnlyWithTheSameMagnification()
        {
            Assert.Equal(Lens(OpticLens.LensType.Rectilinear, 1.05), Lens(OpticLens.LensType.Rectilinear, 1.05));
            Assert.NotEqual(Lens(OpticLens.LensType.Rectilinear, 1.05), Lens(OpticLens.LensType.Rectilinear, 1.1));
            // Finding an equal lens in a HashSet requires GetHashCode to agree for equal lenses.
            Assert.Contains(Lens(OpticLens.LensType.Rectilinear, 1.05), new HashSet<OpticLens> { Lens(OpticLens.LensType.Rectilinear, 1.05) });
        }
    }
}
