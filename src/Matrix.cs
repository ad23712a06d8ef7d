/*
 * Dense matrix helpers over double[,]: a general product, a fixed 3x3 product and a chained 3x3
 * product over a slice of an array. Determinants use recursive cofactor expansion along the first
 * row, so their cost grows factorially with N. Both inverse overloads build on the determinant and
 * the adjugate built by CalSurplusMatrix, and divide every adjugate entry by the determinant.
 * CalDifference gives the Euclidean distance between two matrices treated as flat vectors.
 */
using System;

namespace FenreNo
{
    public class Matrix
    {
        /// <summary>
        /// The result is RowNum x ColumnNum, while the inner dimension comes from Left's column
        /// count, so Right needs at least that many rows; for example, a 2x3 Left times a 3x4 Right
        /// with RowNum 2 and ColumnNum 4 gives a 2x4 result.
        /// </summary>
        public static double[,] Product(double[,] Left, int RowNum, double[,] Right, int ColumnNum)
        {
            double[,] Result = new double[RowNum, ColumnNum];
            for (int i = 0; i < RowNum; i++)
            {
                for (int j = 0; j < ColumnNum; j++)
                {
                    Result[i, j] = 0;
                    for (int k = 0; k < Left.GetLength(1); k++)
                    {
                        Result[i, j] += Left[i, k] * Right[k, j];
                    }
                }
            }
            return Result;
        }

        public static double[,] Product3(double[,] Left, double[,] Right)
        {
            double[,] TmpResult = new double[3, 3];
            TmpResult[0, 0] = Left[0, 0] * Right[0, 0] + Left[0, 1] * Right[1, 0] + Left[0, 2] * Right[2, 0];
            TmpResult[0, 1] = Left[0, 0] * Right[0, 1] + Left[0, 1] * Right[1, 1] + Left[0, 2] * Right[2, 1];
            TmpResult[0, 2] = Left[0, 0] * Right[0, 2] + Left[0, 1] * Right[1, 2] + Left[0, 2] * Right[2, 2];
            TmpResult[1, 0] = Left[1, 0] * Right[0, 0] + Left[1, 1] * Right[1, 0] + Left[1, 2] * Right[2, 0];
            TmpResult[1, 1] = Left[1, 0] * Right[0, 1] + Left[1, 1] * Right[1, 1] + Left[1, 2] * Right[2, 1];
            TmpResult[1, 2] = Left[1, 0] * Right[0, 2] + Left[1, 1] * Right[1, 2] + Left[1, 2] * Right[2, 2];
            TmpResult[2, 0] = Left[2, 0] * Right[0, 0] + Left[2, 1] * Right[1, 0] + Left[2, 2] * Right[2, 0];
            TmpResult[2, 1] = Left[2, 0] * Right[0, 1] + Left[2, 1] * Right[1, 1] + Left[2, 2] * Right[2, 1];
            TmpResult[2, 2] = Left[2, 0] * Right[0, 2] + Left[2, 1] * Right[1, 2] + Left[2, 2] * Right[2, 2];

            return TmpResult;
        }

        /// <summary>
        /// Multiplies Matrices[Start] through Matrices[End] inclusive, from left to right, so the
        /// order of the array is the order of the product; when Start equals End, the stored array
        /// itself is returned, not a new one.
        /// </summary>
        public static double[,] Product3(double[][,] Matrices, UInt32 Start, UInt32 End)
        {
            if (Start == End)
            {
                return Matrices[Start];
            }
            double[,] TmpResult = Product3(Matrices[Start], Matrices[Start + 1]);
            for (UInt32 i = Start + 2; i <= End; i++)
            {
                TmpResult = Product3(TmpResult, Matrices[i]);
            }
            return TmpResult;
        }

        /// <summary>
        /// Fills a caller-allocated N x N InverseMatrix; it is first set to the identity, so on a
        /// singular input the caller gets the identity together with false.
        /// </summary>
        public static bool CalMatrixInverse(double[,] InverseMatrix, double[,] Mat, int N)
        {
            int i, j;
            for (i = 0; i < N; i++)
            {
                for (j = 0; j < N; j++)
                {
                    if (i == j)
                    {
                        InverseMatrix[i, j] = 1.0;
                    }
                    else
                    {
                        InverseMatrix[i, j] = 0.0;
                    }
                }
            }
            double DValue = CalMatrixDeterminant(Mat, N);
            // Only a determinant that is exactly zero counts as singular here.
            if (DValue == 0)
            {
                return false;
            }
            double[,] tempArr = CalSurplusMatrix(Mat, N);
            for (int k = 0; k < N; k++)
            {
                for (int m = 0; m < N; m++)
                {
                    InverseMatrix[k, m] = tempArr[k, m] / DValue;
                }
            }
            return true;
        }

        /// <summary>
        /// Allocates and returns the result; a singular Mat yields the identity matrix with no
        /// flag, unlike the bool overload.
        /// </summary>
        public static double[,] CalMatrixInverse(double[,] Mat, int N)
        {
            double[,] InverseMatrix = new double[N, N];
            int i, j;
            for (i = 0; i < N; i++)
            {
                for (j = 0; j < N; j++)
                {
                    if (i == j)
                    {
                        InverseMatrix[i, j] = 1.0;
                    }
                    else
                    {
                        InverseMatrix[i, j] = 0.0;
                    }
                }
            }
            double DValue = CalMatrixDeterminant(Mat, N);
            if (DValue == 0)
            {
                return InverseMatrix;
            }
            double[,] tempArr = CalSurplusMatrix(Mat, N);
            for (int k = 0; k < N; k++)
            {
                for (int m = 0; m < N; m++)
                {
                    InverseMatrix[k, m] = tempArr[k, m] / DValue;
                }
            }

            return InverseMatrix;
        }

        /// <summary>
        /// Expands along row 0: for each column i it builds the minor without row 0 and column i,
        /// recurses, and adds or subtracts by the parity of i; for [[a,b],[c,d]] this gives a*d -
        /// b*c.
        /// </summary>
        public static double CalMatrixDeterminant(double[,] Mat, int N)
        {
            if (N == 1)
            {
                return Mat[0, 0];
            }
            double TmpValue = 0;
            // Only the top-left (N-1)x(N-1) block is filled and read by the recursive call, which
            // indexes by its own smaller N.
            double[,] MatPt = new double[N, N];
            for (int i = 0; i < N; i++)
            {
                for (int j = 0; j < N - 1; j++)
                {
                    for (int k = 0; k < N - 1; k++)
                    {
                        // Source columns skip i; for i=1, k=0 reads column 0 and k=1 reads column
                        // 2.
                        MatPt[j, k] = Mat[j + 1, (k >= i ? k + 1 : k)];
                    }
                }
                double t1 = CalMatrixDeterminant(MatPt, N - 1);
                if (i % 2 == 0)
                {
                    TmpValue += Mat[0, i] * t1;
                }
                else
                {
                    TmpValue -= Mat[0, i] * t1;
                }
            }
            return TmpValue;
        }

        /// <summary>
        /// Builds the adjugate, the transposed matrix of cofactors, which CalMatrixInverse divides
        /// by the determinant; for N=1 it returns [1], so the inverse is 1/a.
        /// </summary>
        private static double[,] CalSurplusMatrix(double[,] Mat, int N)
        {
            double[,] TmpMatrix = new double[N, N];
            if (N == 1)
            {
                TmpMatrix[0, 0] = 1;
                return TmpMatrix;
            }

            double[,] MatPt = new double[N, N];
            for (int i = 0; i < N; i++)
            {
                for (int j = 0; j < N; j++)
                {
                    for (int k = 0; k < N - 1; k++)
                    {
                        for (int m = 0; m < N - 1; m++)
                        {
                            MatPt[k, m] = Mat[(k >= i ? k + 1 : k), (m >= j ? m + 1 : m)];
                        }
                    }
                    // The cofactor of (i, j) is stored at [j, i], which performs the transpose;
                    // the sign flips when i+j is odd.
                    TmpMatrix[j, i] = CalMatrixDeterminant(MatPt, N - 1);
                    if (((i + j) % 2) == 1)
                    {
                        TmpMatrix[j, i] = -TmpMatrix[j, i];
                    }
                }
            }
            return TmpMatrix;
        }

        /// <summary>
        /// Sums the squared differences over the first M rows and N columns and takes the square
        /// root; [[1,2]] against [[4,6]] gives sqrt(9+16) = 5.
        /// </summary>
        public static double CalDifference(double[,] Mat1, double[,] Mat2, int M, int N)
        {
            double TmpValue = 0.0;
            for (int i = 0; i < M; i++)
            {
                for (int j = 0; j < N; j++)
                {
                    double TmpValue1 = Math.Abs(Mat1[i, j] - Mat2[i, j]);
                    TmpValue += TmpValue1 * TmpValue1;
                }
            }
            return Math.Sqrt(TmpValue);
        }

        public static double CalDifference3(double[,] Mat1,double[,] Mat2)
        {
            return CalDifference(Mat1, Mat2, 3, 3);
        }
    }
}
