/*
 * Models a lens that maps an object angle, held as a BiVector3D with X and Y components, to the
 * angle leaving the lens, and back. ExitAngle adds the ideal projection for the lens type, an
 * odd-power radial distortion series and decentering terms; EntranceAngle inverts it with Newton
 * steps whose Jacobian comes from InverseJacobian, which calls ExitAngle four times per step. A
 * lens made by the parameterless constructor has type Unknown and is not valid.
 */
using System;

namespace Brimeto.Vce.Geometry
{
    public class OpticLens
    {
        public enum LensType
        {
            Unknown = 0,
            Rectilinear = 1,
            FTheta = 2
        };

        private const double m_Epsilon = 1.0E-12;

        /// <summary>
        /// The double-precision machine epsilon, 2^-52; it bounds the allowed scalar error in
        /// ExitAngle and sets the finite-difference step in EntranceAngle.
        /// </summary>
        private const double MachineEpsilon = 2.220446049250313e-16;

        private LensType m_LensType = OpticLens.LensType.Unknown;
        private double[] m_LensDistortion = new double[5];
        private BiVector3D m_DecenteringAngle = new BiVector3D(0, 0, 0);
        private double m_AngularMagnification = 1.0;

        public OpticLens(LensType lensType, double[] lensDistortion, BiVector3D decenteringAngle, double angularMagnification)
        {
            // Z must be exactly 0, and at least four distortion terms are needed because ExitAngle
            // starts reading at index 3.
            if (decenteringAngle.Z != 0.0) throw new System.ArgumentOutOfRangeException("The decentering angle for the Z axis must be 0.");
            if (lensDistortion.Length < 4) throw new System.ArgumentOutOfRangeException("The lens distortion parameters are too few.");

            m_LensType = lensType;
            // The array is stored as given; the LensDistortion getter hands out a copy instead.
            m_LensDistortion = lensDistortion;
            m_DecenteringAngle = decenteringAngle;
            m_AngularMagnification = angularMagnification;
        }

        public OpticLens() { }

        public bool IsValid
        {
            get
            {
                bool valid = true;
                foreach (double v in this.m_LensDistortion)
                {
                    if (Double.IsNaN(v))
                    {
                        valid = false;
                        break;
                    }
                }
                // Valid needs a known lens type, no NaN in the distortion terms or magnification,
                // and a valid decentering angle.
                return (this.m_LensType != LensType.Unknown) &&
                       valid &&
                       this.m_DecenteringAngle.IsValid &&
                       (!Double.IsNaN(this.m_AngularMagnification));
            }
        }

        public LensType Type { get { return m_LensType; } }

        public double AngularMagnification { get { return m_AngularMagnification; } }

        public double[] LensDistortion
        {
            get
            {
                return (double[])m_LensDistortion.Clone();
            }
        }

        public BiVector3D DecenteringAngle
        {
            get
            {
                return m_DecenteringAngle.Clone();
            }
        }


        // give an ideal vector, return the vector coming out of the lens
        public BiVector3D ExitAngle(BiVector3D objectAngle)
        {
            if (!this.IsValid || !objectAngle.IsValid) return BiVector3D.Invalid;

            double radius = objectAngle.Magnitude;
            // The term for index i is multiplied by (-r²)^k; with r = 0.1, the
            // first term is scaled by -0.01.
            double minusRadiusSquared = -radius * radius;
            BiVector3D idealAngle = BiVector3D.Zero;

            // A zero angle keeps the ideal part at zero, and every term below is then zero too, so
            // zero maps to zero.
            if (!objectAngle.Equals(BiVector3D.Zero))
            {
                switch (m_LensType)
                {
                    case LensType.Rectilinear:
                        // Rectilinear scales the angle linearly: magnification 2 turns (0.1, 0, 0)
                        // into (0.2, 0, 0).
                        idealAngle = this.m_AngularMagnification * objectAngle;
                        break;
                    case LensType.FTheta:
                        // F-theta keeps the direction and replaces the length r by magnification
                        // times atan(r); for r = 1 and magnification 1 the length becomes π/4,
                        // about 0.785.
                        idealAngle = this.m_AngularMagnification * Math.Atan(radius) * objectAngle.Direction;
                        break;
                    default:
                        throw new System.InvalidOperationException("The lens type is invalid for this operation.");
                }
            }

            double distortionScalar = 0.0;
            double radialPower = minusRadiusSquared;

            // Reads every second term from index 3: an array of length 7 contributes terms 3 and 5
            // with weights -r² and r⁴, while length 4 or 5 contributes term 3 alone.
            for (int i = 3; i < m_LensDistortion.Length; i += 2)
            {
                distortionScalar += m_LensDistortion[i] * radialPower;
                radialPower *= minusRadiusSquared;
            }
            BiVector3D distortionBiVector = distortionScalar * objectAngle;

            // First decentering term is -2r² times the decentering angle, for example -0.02 times
            // it when r = 0.1.
            BiVector3D scaledDecenter = 2 * minusRadiusSquared * m_DecenteringAngle;
            // The sandwich objectAngle·D·objectAngle is evaluated left to right through Spinor3D;
            // only its bivector part contributes, so a scalar part above MachineEpsilon in
            // magnitude throws.
            Spinor3D misAlignment = objectAngle & m_DecenteringAngle & objectAngle;
            if (Math.Abs(misAlignment.Scalar) > MachineEpsilon) throw new System.InvalidOperationException("Decentering angle math error.");
            BiVector3D scaledMisalignment = misAlignment.BiVector;

            return idealAngle + distortionBiVector + scaledDecenter + scaledMisalignment;
        }

        // give an image vector, return the vector coming into the lens
        public BiVector3D EntranceAngle(BiVector3D imageAngle)
        {
            // An invalid lens or input gives Invalid, and a zero image angle maps straight back to
            // zero without iterating.
            if (!this.IsValid || !imageAngle.IsValid) return BiVector3D.Invalid;

            // deal with no info.
            if (imageAngle.Equals(BiVector3D.Zero))
            {
                return BiVector3D.Zero;
            }

            // get init objAngle
            BiVector3D testAngle = imageAngle;

            double testAngleMOD = testAngle.Magnitude;
            BiVector3D testAngleDIR = testAngle.Direction;
            BiVector3D objAngle;

            // The starting guess inverts only the ideal projection, ignoring distortion and
            // decentering: rectilinear divides by the magnification, f-theta takes tan(r /
            // magnification) along the same direction, undoing magnification times atan.
            if (m_LensType == LensType.Rectilinear)
            {
                objAngle = testAngle / m_AngularMagnification;
            }
            else if (m_LensType == LensType.FTheta)
            {
                // Magnitudes at or below MachineEpsilon start from zero instead of scaling a
                // direction taken from a near-zero vector.
                if (testAngleMOD <= MachineEpsilon)
                {
                    objAngle = BiVector3D.Zero;
                }
                else
                {
                    objAngle = Math.Tan(testAngleMOD / m_AngularMagnification) * testAngleDIR;
                }
            }
            else
            {
                throw new System.InvalidOperationException("The lens type is undefined.");
            }

            // calculate delta angle on object.
            double delta = Math.Sqrt(MachineEpsilon);
            // The step fraction is √MachineEpsilon, about 1.5e-8; the loop stops once a correction
            // is smaller than that fraction of the starting guess's length, about 1.5e-9 for a
            // guess of length 0.1.
            double deltaAngle = delta * objAngle.Magnitude;
            double[,] invJacobian;

            // do 25 iterations to find the right angle
            for (int i = 0; i < 25; i++)
            {
                // Each of up to 25 Newton steps recomputes the inverse Jacobian at the current
                // guess, takes the residual between the target and ExitAngle, and maps its X and Y
                // through the 2x2 inverse; the correction's Z is always 0.
                invJacobian = this.InverseJacobian(objAngle, delta);

                BiVector3D deltaV = testAngle - this.ExitAngle(objAngle);
                BiVector3D tempJE = new BiVector3D(invJacobian[0, 0] * deltaV.X + invJacobian[0, 1] * deltaV.Y,
                                                invJacobian[1, 0] * deltaV.X + invJacobian[1, 1] * deltaV.Y,
                                                0.0);


                objAngle = objAngle + tempJE;
                if (tempJE.Magnitude < deltaAngle) break;
            }

            // If the loop ends without meeting the tolerance, the last guess is returned as is.
            return objAngle;

        }

        /////////////////////////////////////////////////////
        // calculate the inverse jacobian matrix
        /////////////////////////////////////////////////////
        private double[,] InverseJacobian(BiVector3D objectAngle, double fracDelta)
        {
            double delta = objectAngle.Magnitude * fracDelta;

            BiVector3D deltaX = new BiVector3D(delta, 0, 0);
            BiVector3D deltaY = new BiVector3D(0, delta, 0);

            double constant = 1.0 / (2 * delta);

            // Central differences: ExitAngle one step either side along X, then along Y, each
            // difference divided by twice the step.
            BiVector3D tempX = ExitAngle(objectAngle + deltaX) - ExitAngle(objectAngle - deltaX);
            BiVector3D tempY = ExitAngle(objectAngle + deltaY) - ExitAngle(objectAngle - deltaY);

            BiVector3D dφxdObjectAngle = constant * tempX;
            BiVector3D dφydObjectAngle = constant * tempY;

            // Row 0 holds the change of the exit angle per step in X and row 1 per step in Y; only
            // the X and Y components enter.
            double[,] jacobian = {
                {dφxdObjectAngle.X, dφxdObjectAngle.Y}, 
                {dφydObjectAngle.X, dφydObjectAngle.Y}
            };
            double det = jacobian[0, 0] * jacobian[1, 1] - jacobian[0, 1] * jacobian[1, 0];
            double fDet = 1.0 / det;


            if (Math.Abs(det) > double.MinValue)
            {
                return new double[,] {
                    {jacobian[1, 1] * fDet, -jacobian[0, 1] * fDet}, 
                    {-jacobian[1, 0] * fDet, jacobian[0, 0] * fDet}
                }; 

            }
            else
            {
                return new double[,] {
                    {Double.NaN, Double.NaN}, 
                    {Double.NaN, Double.NaN}
                };
            }


        }

        /// <summary>
        /// Lenses are equal when their type, distortion, decentering and angular magnification are.
        /// </summary>
        public override bool Equals(object obj)
        {
            OpticLens other = obj as OpticLens;

            if (other == null) return false;

            // All four fields must match exactly; distortion terms are compared index by index
            // after a length check.
            if (!this.m_DecenteringAngle.Equals(other.m_DecenteringAngle)) return false;
            if (this.m_LensDistortion.Length != other.m_LensDistortion.Length) return false;
            for (int i = 0; i < m_LensDistortion.Length; i++)
            {
                if (this.m_LensDistortion[i] != other.LensDistortion[i]) return false;
            }
            if (this.m_LensType != other.m_LensType) return false;
            if (this.m_AngularMagnification != other.m_AngularMagnification) return false;
            return true;
        }

        public override int GetHashCode()
        {
            // Hashes the values that Equals compares, the distortion terms one by one.
            int hash = m_AngularMagnification.GetHashCode() + m_DecenteringAngle.GetHashCode() + m_LensType.GetHashCode();
            foreach (double v in m_LensDistortion) hash = hash * 31 + v.GetHashCode();
            return hash;
        }


    }
}
