/*
 * Fits y = a·x^4 + b·x^3 + c·x^2 + d exactly through four points and evaluates the fitted curve.
 * TryFitQuartic builds the 4×4 system and gets each coefficient by replacing one column with the y
 * values and dividing determinants. It stores the four coefficients in static fields and checks
 * them against the inputs, and Evaluate reads those fields. Before any fit, Evaluate returns 1 for
 * every x.
 */
namespace Curves
{
    using System;
    using System.Runtime.CompilerServices;
    using RalneVo.TpaMath;

    internal static class GeometryHelper
    {
        /// <summary>
        /// The curve has no linear term. These fields change on every fit that reaches the solve
        /// step, including one that then fails verification.
        /// </summary>
        private static double quarticCoefficient = 0.0;
        private static double cubicCoefficient = 0.0;
        private static double quadraticCoefficient = 0.0;
        private static double constantTerm = 1.0;
        private static LinearMatrix systemMatrix;
        private static LinearMatrix quarticMatrix;
        private static LinearMatrix cubicMatrix;
        private static LinearMatrix quadraticMatrix;
        private static LinearMatrix constantMatrix;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double Evaluate(double x)
        {
            return Math.Pow(x, 4.0) * quarticCoefficient + Math.Pow(x, 3.0) * cubicCoefficient + Math.Pow(x, 2.0) * quadraticCoefficient + constantTerm;
        }

        /// <summary>
        /// Fails with error set when either array does not hold exactly four values, with y checked
        /// first, when the system determinant is exactly zero, or when the fitted curve misses any
        /// point by more than 0.00001. A zero-determinant failure leaves the previous coefficients
        /// in place.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool TryFitQuartic(double[] xValues, double[] yValues, ref string error)
        {
            error = String.Empty;
            if (yValues.Length != 4)
            {
                error = w.ResourceStrings.Get(4654);
                return false;
            }
            if (xValues.Length != 4)
            {
                error = w.ResourceStrings.Get(4728);
                return false;
            }

            systemMatrix = new LinearMatrix(4, 4);
            // Each row is x^4, x^3, x^2, 1 for one point; two equal x values give two equal rows
            // and so a zero determinant, and a point at x = 0 gives the row 0, 0, 0, 1.
            for (int row = 0; row < 4; row++)
            {
                systemMatrix._M[row, 0] = Math.Pow(xValues[row], 4.0);
                systemMatrix._M[row, 1] = Math.Pow(xValues[row], 3.0);
                systemMatrix._M[row, 2] = Math.Pow(xValues[row], 2.0);
                systemMatrix._M[row, 3] = 1.0;
            }

            double determinant = systemMatrix.Det;
            // Only exact zero is rejected; a nearly singular system goes on, and any error it
            // causes is caught by VerifyFit.
            if (determinant == 0)
            {
                error = w.ResourceStrings.Get(4812);
                return false;
            }

            // Column k of each copy is replaced with the y values, so dividing its Det by the
            // system's Det gives the k-th coefficient, as in Cramer's rule.
            quarticMatrix = systemMatrix.Clone();
            for (int row = 0; row < 4; row++)
                quarticMatrix._M[row, 0] = yValues[row];
            cubicMatrix = systemMatrix.Clone();
            for (int row = 0; row < 4; row++)
                cubicMatrix._M[row, 1] = yValues[row];
            quadraticMatrix = systemMatrix.Clone();
            for (int row = 0; row < 4; row++)
                quadraticMatrix._M[row, 2] = yValues[row];
            constantMatrix = systemMatrix.Clone();
            for (int row = 0; row < 4; row++)
                constantMatrix._M[row, 3] = yValues[row];

            quarticCoefficient = quarticMatrix.Det / determinant;
            cubicCoefficient = cubicMatrix.Det / determinant;
            quadraticCoefficient = quadraticMatrix.Det / determinant;
            constantTerm = constantMatrix.Det / determinant;

            Console.WriteLine(w.ResourceStrings.Get(4876));
            Console.WriteLine(w.ResourceStrings.Get(4944));
            Console.WriteLine(w.ResourceStrings.Get(4990) + determinant);
            Console.WriteLine(w.ResourceStrings.Get(5010) + quarticMatrix.Det);
            Console.WriteLine(w.ResourceStrings.Get(5030) + cubicMatrix.Det);
            Console.WriteLine(w.ResourceStrings.Get(5050) + quadraticMatrix.Det);
            Console.WriteLine(w.ResourceStrings.Get(5070) + constantMatrix.Det);
            Console.WriteLine("");

            Console.WriteLine(w.ResourceStrings.Get(5090));
            Console.WriteLine(w.ResourceStrings.Get(5144) + quarticCoefficient);
            Console.WriteLine(w.ResourceStrings.Get(5156) + cubicCoefficient);
            Console.WriteLine(w.ResourceStrings.Get(5168) + quadraticCoefficient);
            Console.WriteLine(w.ResourceStrings.Get(5180) + constantTerm);
            Console.WriteLine(w.ResourceStrings.Get(4876));

            if (!VerifyFit(xValues, yValues))
            {
                error = w.ResourceStrings.Get(5192);
                return false;
            }
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool VerifyFit(double[] xValues, double[] yValues)
        {
            // Absolute tolerance per point; both arrays already hold exactly four values by the
            // time this runs.
            for (int i = 0; i < xValues.Length; i++)
            {
                if (Math.Abs(Evaluate(xValues[i]) - yValues[i]) > 0.00001)
                    return false;
            }
            return true;
        }
    }
}
