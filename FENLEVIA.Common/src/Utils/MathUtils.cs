using System;

namespace FENLEVIA.Common.Utils;

/// <summary>
/// Provides functions for mathematics.
/// </summary>
public static class MathUtils
{
    #region Methods

    /// <summary>
    /// Calculate the Nth root of A.
    /// </summary>
    public static double NthRoot(double A, int N) => Math.Pow(A, 1d / N);

    #endregion
}
