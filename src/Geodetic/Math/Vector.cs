namespace Brimeto.Geodetic.Math
{
    /// <summary>
    /// An immutable vector of any length.
    /// </summary>
    public class Vector
    {
        private readonly double[] _values;

        /// <summary>
        /// Initializes a new vector with a copy of the given values.
        /// </summary>
        /// <param name="values">The components of the vector.</param>
        public Vector(double[] values)
        {
            _values = (double[])values.Clone();
        }

        /// <summary>
        /// Gets the component at the given index.
        /// </summary>
        /// <param name="index">The zero-based index of the component.</param>
        public double this[int index] { get { return _values[index]; } }

        /// <summary>
        /// The outer product of two vectors: result[i, j] = lhs[i] * rhs[j].
        /// </summary>
        /// <param name="lhs">The vector that gives the rows.</param>
        /// <param name="rhs">The vector that gives the columns.</param>
        /// <returns>The outer-product matrix.</returns>
        public static Matrix operator %(Vector lhs, Vector rhs)
        {
            double[,] values = new double[lhs._values.Length, rhs._values.Length];
            for (int row = 0; row < lhs._values.Length; row++)
            {
                for (int column = 0; column < rhs._values.Length; column++)
                {
                    values[row, column] = lhs._values[row] * rhs._values[column];
                }
            }
            return new Matrix(values);
        }
    }
}
