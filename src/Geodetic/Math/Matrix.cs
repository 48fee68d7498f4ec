namespace Brimeto.Geodetic.Math
{
    /// <summary>
    /// An immutable matrix of any size.
    /// </summary>
    public class Matrix
    {
        private readonly double[,] _values;

        /// <summary>
        /// Initializes a new matrix that keeps the given values.
        /// </summary>
        /// <param name="values">The entries, indexed by row and column.</param>
        internal Matrix(double[,] values)
        {
            _values = values;
        }

        /// <summary>
        /// Gets the entry at the given row and column.
        /// </summary>
        /// <param name="row">The zero-based row.</param>
        /// <param name="column">The zero-based column.</param>
        public double this[int row, int column] { get { return _values[row, column]; } }
    }
}
