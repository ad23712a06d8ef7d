/*
 * Solves A*x^2 + B*x + C = 0, writes the roots into the ref arguments and returns how many were
 * found: -1 when every x is a solution, 0 when there is no real root, otherwise 1 or 2.
 */
using System;

namespace FenreNo
{
    public class EquationSolver
    {
        public static int Quadratic(double A, double B, double C, ref double Root1, ref double Root2)
        {
            if (A == 0)
            {
                if (B == 0)
                {
                    if (C == 0)
                    {
                        return -1;
                    }
                    else
                    {
                        return 0;
                    }
                }
                // With A zero the equation is linear, so both outputs get the single root; for
                // example B=2, C=-4 gives 2.
                Root1 = -1 * C / B;
                Root2 = Root1;
                return 1;
            }
            double Delt = B * B - 4 * A * C;
            if (Delt < 0)
            {
                return 0;
            }
            if (Delt == 0)
            {
                Root1 = -1 * B / 2 / A;
                Root2 = Root1;
                return 1;
            }
            Root1 = (-1 * B + Math.Sqrt(B * B - 4 * A * C)) / 2 / A;
            Root2 = (-1 * B - Math.Sqrt(B * B - 4 * A * C)) / 2 / A;
            return 2;
        }
    }
}
