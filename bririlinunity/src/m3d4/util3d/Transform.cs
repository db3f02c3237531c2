using System;
using java.lang;
using bririlin.unity.util;

namespace bririlin.unity.m3d4.util3d
{
    /**
     * <p>
     * An instance of this class represents the transformation matrix for a three-dimensional
     * object. A transform can only be used on objects that are created within that Graphics3D
     * object.
     * </p>
     * <p>
     * Each instance of Transform contains a 4x4 matrix representing the scale, orientation,
     * and translation of a 3D Object.
     * </p>
     * <p>
     * The logical ordering of transformations is specified in the tables for the get(),
     * mul(), and set() methods. The implementation is not required to perform
     * the operations in exactly this order, but the results must be mathematically equivalent.
     * </p>
     * <p>
     * Regardless of this logical ordering, all transformations are post-multiplications. That
     * is, each operation M1.mul(M2)
     * is logically interpreted as M1 = M1 * M2, where M1 and M2
     * are the 4x4 matrices of the transformations and '*' represents matrix multiplication.
     * Thus, the ordering of the operations is significant, and the last operation
     * specified will be applied first to the corresponding coordinates of a Thing3D instance.
     * </p>
     * <p>
     * This class is not thread safe.
     * </p>
     */
    public class Transform
    {
        /**
         * The identity matrix in row-major order.
         */
        private static readonly float[] identityMatrix_ = {
            1, 0, 0, 0,
            0, 1, 0, 0,
            0, 0, 1, 0,
            0, 0, 0, 1
        };

        /**
         * The 4x4 transformation matrix represented in row-major order.
         */
        private float[] mtx_ = new float[16];

        /**
         * <p>
         * Creates a new Transform initialized with the identity transformation:
         * </p>
         * <pre>
         *   1.0  0.0  0.0  0.0
         *   0.0  1.0  0.0  0.0
         *   0.0  0.0  1.0  0.0
         *   0.0  0.0  0.0  1.0
         * </pre>
         */
        public Transform()
        {
            SetIdentity();
        }

        /**
         * <p>
         * Creates a new Transform with the same contents as the given Transform.
         * </p>
         *
         * @param transform a transform
         * @throws System.NullReferenceException if transform is null.
         */
        public Transform(Transform transform)
        {
            // mtx_ is already allocated by its field initializer when Set copies into it.
            Set(transform);
        }

        /**
         * <p>
         * Gets the current values of this Transform object into the 16-element array matrix[] in row-major order.
         * </p>
         *
         * @param matrix the destination matrix
         * @throws System.NullReferenceException if the array is <code>null</code>.
         */
        public void Get(float[] matrix)
        {
            // Exactly matrix.Length elements are copied: a shorter array gets the first entries
            // and a longer one throws.
            JSystem.Arraycopy(mtx_, 0, matrix, 0, matrix.Length);
        }

        /**
         * <p>
         * Returns an element of this Transform object.
         * </p>
         *
         * @param index of an element in this 4x4 matrix [0..15]
         * @return a single element of this transform
         * @throws System.IndexOutOfRangeException if index is negative or greater than 15
         */
        public float Get(int index)
        {
            // Indices outside 0..15 throw IndexOutOfRangeException.
            return mtx_[index];
        }

        /**
         * <p>
         * Computes the multiplicative inverse of this Transform.
         * </p>
         */
        public void Invert()
        {
            // Gauss-Jordan elimination with partial pivoting on [M | I]
            float[] a = new float[16];
            float[] inv = new float[16];
            // The work is done on copies, so a singular matrix throws before mtx_ changes.
            JSystem.Arraycopy(mtx_, 0, a, 0, 16);
            JSystem.Arraycopy(identityMatrix_, 0, inv, 0, 16);
            for (int c = 0; c < 4; c++)
            {
                // Partial pivoting picks the row with the largest value in column c to keep
                // rounding small.
                int pivot = c;
                for (int r = c + 1; r < 4; r++)
                {
                    if (Math.Abs(a[r * 4 + c]) > Math.Abs(a[pivot * 4 + c]))
                    {
                        pivot = r;
                    }
                }
                // Only an exact zero pivot counts as singular; a nearly singular matrix gives very
                // large entries instead.
                if (a[pivot * 4 + c] == 0)
                {
                    throw new ArithmeticException();
                }
                for (int k = 0; k < 4; k++)
                {
                    // The same row swap is applied to both halves, so inv records every row
                    // operation.
                    float t = a[c * 4 + k]; a[c * 4 + k] = a[pivot * 4 + k]; a[pivot * 4 + k] = t;
                    t = inv[c * 4 + k]; inv[c * 4 + k] = inv[pivot * 4 + k]; inv[pivot * 4 + k] = t;
                }
                // d is read before the loop below turns the pivot into 1.
                float d = a[c * 4 + c];
                for (int k = 0; k < 4; k++)
                {
                    a[c * 4 + k] /= d;
                    inv[c * 4 + k] /= d;
                }
                for (int r = 0; r < 4; r++)
                {
                    // f is read first because this update sets the entry in column c to 0.
                    float f = a[r * 4 + c];
                    if (r == c || f == 0)
                    {
                        continue;
                    }
                    for (int k = 0; k < 4; k++)
                    {
                        a[r * 4 + k] -= f * a[c * 4 + k];
                        inv[r * 4 + k] -= f * inv[c * 4 + k];
                    }
                }
            }
            // Once the loop ends, a has become the identity and inv holds the inverse.
            Set(inv);
        }

        /**
         * <p>
         * Defines a viewing transformation.
         * </p>
         *
         * @param position the position of the camera.
         * @param look     the point in space that the camera is looking at.
         * @param up       the up direction of the camera
         * @throws ArithmeticException if up and look vectors are parallel.
         */
        public void LookAt(Vector3D position, Vector3D look, Vector3D up)
        {
            Vector3D F = new Vector3D(look.GetX() - position.GetX(),
                look.GetY() - position.GetY(),
                look.GetZ() - position.GetZ());
            F.Normalize();
            Vector3D s = new Vector3D();
            // s = F × up is the camera's right axis; it is zero when up is parallel to the view
            // direction.
            s.Cross(F, up);
            s.Normalize();
            Vector3D u = new Vector3D();
            // u needs no normalising as long as s and F are unit length and perpendicular.
            u.Cross(s, F);
            // set up matrix row by row
            mtx_[0] = s.GetX();
            mtx_[1] = s.GetY();
            mtx_[2] = s.GetZ();
            mtx_[3] = 0;
            // The rows are s, -u and F, so view y points down and view z points toward look.
            mtx_[4] = -u.GetX();
            mtx_[5] = -u.GetY();
            mtx_[6] = -u.GetZ();
            mtx_[7] = 0;
            mtx_[8] = F.GetX();
            mtx_[9] = F.GetY();
            mtx_[10] = F.GetZ();
            mtx_[11] = 0;
            mtx_[12] = 0;
            mtx_[13] = 0;
            mtx_[14] = 0;
            mtx_[15] = 1;
            // Post-multiplying moves the eye to the origin before the rotation rows apply.
            Translate(-position.GetX(), -position.GetY(), -position.GetZ());
        }

        /**
         * <p>
         * Matrix multiplication. Replaces the current matrix with the result:
         * thisMatrix_ = thisMatrix_ * multMatrix_.
         * </p>
         *
         * @param transform the transform that will be used as the multiplier (m2).
         * @throws System.NullReferenceException if m2 is null.
         */
        public void Multiply(Transform transform)
        {
            if (transform == null)
            {
                throw new NullReferenceException();
            }
            // The result goes to a temporary because mtx_ entries are still being read; this also
            // makes a.Multiply(a) correct.
            float[] result = new float[16];
            for (int i = 0; i < 4; i++)
            {
                for (int j = 0; j < 4; j++)
                {
                    result[i * 4 + j] = 0;
                    for (int k = 0; k < 4; k++)
                    {
                        // Row i of this matrix times column j of the argument gives this = this *
                        // transform.
                        result[i * 4 + j] += mtx_[i * 4 + k] * transform.mtx_[k * 4 + j];
                    }
                }
            }
            Set(result);
        }

        /**
         * <p>
         * Replaces the current Transform with the post multiplication of
         * the Transform generated from the specified rotation and the current Transform.
         * </p>
         *
         * @param x     the x rotation of the vertex in degrees.
         * @param y     the y rotation of the vertex in degrees.
         * @param z     the z rotation of the vertex in degrees.
         * @param angle the angle of rotation in degrees.
         * @throws ArgumentException if all x, y, and z = 0, and angle != 0 or if NaN or Infinity is passed to the function.
         */
        public void Rotate(float x, float y, float z, float angle)
        {
            // A zero axis passes this check only when angle is 0.
            if (_checkArgumentException(x, y, z) || _checkArgumentException(angle) || (angle != 0) && x == 0 && y == 0 && z == 0)
            {
                throw new ArgumentException();
            }
            Vector3D v = new Vector3D(x, y, z);
            // The rotation formula below needs a unit-length axis.
            v.Normalize();
            x = v.GetX();
            y = v.GetY();
            z = v.GetZ();
            float sin = FastMath.Sin(angle);
            float cos = FastMath.Cos(angle);
            Transform matrix = new Transform();
            // This is the axis-angle rotation for column vectors; with axis z and 90, (1,0,0) maps
            // to (0,1,0).
            matrix.Set(new[] {
            x * x * (1 - cos) + cos, x * y * (1 - cos) - z * sin, x * z * (1 - cos) + y * sin, 0,
            y * x * (1 - cos) + z * sin, y * y * (1 - cos) + cos, y * z * (1 - cos) - x * sin, 0,
            x * z * (1 - cos) - y * sin, y * z * (1 - cos) + x * sin, z * z * (1 - cos) + cos, 0,
            0, 0, 0, 1});
            // Post-multiplying means points are rotated before the existing transform acts on
            // them.
            Multiply(matrix);
        }

        /**
         * <p>
         * Replaces the current Transform with the post multiplication of the Transform
         * generated from the specified rotation vector and the current Transform. The angle
         * of rotation is equal to the magnitude of the vector.
         * </p>
         *
         * @param v     a rotation vector.
         * @param angle the angle of rotation in degrees.
         * @throws System.NullReferenceException     if v == null.
         * @throws ArgumentException if the given vector is a zero vector or v contains NaN or Infinity.
         */
        public void Rotate(Vector3D v, float angle)
        {
            Rotate(v.GetX(), v.GetY(), v.GetZ(), angle);
        }

        /**
         * <p>
         * Replaces the current Transform with the post multiplication of the Transform
         * generated from the specified quaternion and the current Transform.
         * </p>
         *
         * @param x the x component of the quaternion.
         * @param y the y component of the quaternion.
         * @param z the z component of the quaternion.
         * @param w the w component of the quaternion.
         */
        public void RotateQuat(float x, float y, float z, float w)
        {
            // Normalising accepts quaternions of any non-zero length; for example (0,0,0,2)
            // becomes the identity.
            float n = FastMath.Sqrt(x * x + y * y + z * z + w * w);
            if (n == 0)
            {
                throw new ArithmeticException();
            }
            x /= n;
            y /= n;
            z /= n;
            w /= n;
            Transform matrix = new Transform();
            // This is the unit-quaternion rotation matrix for column vectors, in row-major order.
            matrix.Set(new[] {
            1 - 2 * (y * y + z * z), 2 * (x * y - z * w), 2 * (x * z + y * w), 0,
            2 * (x * y + z * w), 1 - 2 * (x * x + z * z), 2 * (y * z - x * w), 0,
            2 * (x * z - y * w), 2 * (y * z + x * w), 1 - 2 * (x * x + y * y), 0,
            0, 0, 0, 1});
            Multiply(matrix);
        }

        /**
         * <p>
         * Replaces the current Transform with the post multiplication of the Transform
         * generated from the specified quaternion and the current Transform.
         * </p>
         *
         * @param v a quaternion (as a vector).
         * @param w the w component of the quaternion.
         */
        public void RotateQuat(Vector3D v, float w)
        {
            RotateQuat(v.GetX(), v.GetY(), v.GetZ(), w);
        }

        /**
         * <p>
         * Replaces the current Transform with the post multiplication of the Transform
         * generated from the specified scale and the current Transform.
         * </p>
         *
         * @param x the x scale factor.
         * @param y the y scale factor.
         * @param z the z scale factor.
         * @throws ArgumentException if x, y, or z contains NaN or Infinity.
         */
        public void Scale(float x, float y, float z)
        {
            // Zero factors pass this check, but they leave a zero column that Invert rejects.
            if (_checkArgumentException(x, y, z))
            {
                throw new ArgumentException();
            }
            Transform scaleMatrix = new Transform();
            scaleMatrix.Set(new[] {
            x, 0, 0, 0,
            0, y, 0, 0,
            0, 0, z, 0,
            0, 0, 0, 1});
            Multiply(scaleMatrix);
        }

        /**
         * <p>
         * Replaces the current Transform with the post multiplication of the Transform
         * generated from the specified scale vector and the current Transform.
         * </p>
         *
         * @param v the scale vector in the x, y, and z dimensions.
         * @throws System.NullReferenceException     if v == null.
         * @throws ArgumentException if v contains NaN or Infinity.
         */
        public void Scale(Vector3D v)
        {
            Scale(v.GetX(), v.GetY(), v.GetZ());
        }

        /**
         * <p>
         * Sets the current values of this Transform object from the 16-element array matrix[] in row-major order.
         * </p>
         *
         * @param matrix the source matrix
         * @throws System.NullReferenceException if the array is <code>null</code>.
         */
        public void Set(float[] matrix)
        {
            JSystem.Arraycopy(matrix, 0, mtx_, 0, matrix.Length);
        }

        /**
         * <p>
         * Sets an element of this Transform object.
         * </p>
         *
         * @param index an element offset [0..15]
         * @param value a value to set to the element of the 4x4 matrix
         * @throws IndexOutOfRangeException if index is negative or greater than 15
         */
        public void Set(int index, float value)
        {
            mtx_[index] = value;
        }

        /**
         * <p>
         * Sets the values in this Transform object equal to those in the supplied Transform.
         * </p>
         *
         * @param transform the source matrix
         * @throws System.NullReferenceException if transform is null.
         */
        public void Set(Transform transform)
        {
            JSystem.Arraycopy(transform.mtx_, 0, mtx_, 0, mtx_.Length);
        }

        /**
         * <p>
         * Sets this matrix to be the identity matrix.
         * </p>
         */
        public void SetIdentity()
        {
            JSystem.Arraycopy(identityMatrix_, 0, mtx_, 0, identityMatrix_.Length);
        }

        /**
         * <p>
         * Replaces the current Transform with the post multiplication of the Transform
         * generated from the specified translation and the current Transform.
         * </p>
         *
         * @param x the x translation.
         * @param y the y translation.
         * @param z the z translation.
         * @throws ArgumentException if x, y, or z contains NaN or Infinity.
         */
        public void Translate(float x, float y, float z)
        {
            if (_checkArgumentException(x, y, z))
            {
                throw new ArgumentException();
            }
            Transform transMatrix = new Transform();
            transMatrix.Set(new float[] {
            1, 0, 0, 0,
            0, 1, 0, 0,
            0, 0, 1, 0,
            0, 0, 0, 1 });
            // Translation sits in the last column (indices 3, 7, 11), the entries TransVector adds
            // as offsets.
            transMatrix.mtx_[3] = x;
            transMatrix.mtx_[7] = y;
            transMatrix.mtx_[11] = z;
            Multiply(transMatrix);
        }

        /**
         * <p>
         * Replaces the current Transform with the post multiplication of the Transform
         * generated from the specified translation vector and the current Transform.
         * </p>
         *
         * @param v the translation vector.
         * @throws System.NullReferenceException     if v == null.
         * @throws ArgumentException if v contains NaN or Infinity.
         */
        public void Translate(Vector3D v)
        {
            Translate(v.GetX(), v.GetY(), v.GetZ());
        }

        /**
         * <p>
         * Replaces the current Transform with its transpose.
         * </p>
         */
        public void Transpose()
        {
            // A new array is filled so every entry is read from the original matrix.
            float[] result = new float[16];
            result[0] = mtx_[0];
            result[1] = mtx_[4];
            result[2] = mtx_[8];
            result[3] = mtx_[12];

            result[4] = mtx_[1];
            result[5] = mtx_[5];
            result[6] = mtx_[9];
            result[7] = mtx_[13];

            result[8] = mtx_[2];
            result[9] = mtx_[6];
            result[10] = mtx_[10];
            result[11] = mtx_[14];

            result[12] = mtx_[3];
            result[13] = mtx_[7];
            result[14] = mtx_[11];
            result[15] = mtx_[15];
            Set(result);
        }

        /**
         * <p>
         * Transforms a vector v using the current Transform and places the results
         * in the result vector.
         * </p>
         *
         * @param v       the source vector.
         * @param result  the vector that the results are to be placed in.
         * @throws System.NullReferenceException if one of parameters passed in is null.
         */
        public void TransVector(Vector3D v, Vector3D result)
        {
            if (v == null || result == null)
            {
                throw new NullReferenceException();
            }
            // Copying first lets v and result be the same object.
            result.Set(v);
            TransVector(ref result.x_, ref result.y_, ref result.z_);
        }

        /**
         * <p>
         * Transforms a vector with 3 values (in the pass-by-reference parameters, x y z)
         * using the current Transform and places the results into the pass-by-reference 
         * parameters.
         * </p>
         *
         * @param x is the x component.
         * @param y is the y component.
         * @param z is the z component.
         */
        public void TransVector(ref float x, ref float y, ref float z)
        {
            // The inputs are saved first because x is overwritten before the y and z rows use it.
            float vx = x, vy = y, vz = z;
            // w is taken as 1 and the bottom row is ignored, so any projective entries have no
            // effect.
            x = mtx_[0] * vx + mtx_[1] * vy + mtx_[2] * vz + mtx_[3];
            y = mtx_[4] * vx + mtx_[5] * vy + mtx_[6] * vz + mtx_[7];
            z = mtx_[8] * vx + mtx_[9] * vy + mtx_[10] * vz + mtx_[11];
        }

        /**
         * <p>
         * Transforms an x and y component of a vector using the current Transform and places the results
         * into the pass-by-reference parameters.
         * </p>
         *
         * @param x is the x component of the points.
         * @param y is the y component of the points.
         */
        public void TransVectorXY(ref float x, ref float y)
        {
            float vx = x, vy = y;
            // z is taken as 0, so column 2 is skipped.
            x = mtx_[0] * vx + mtx_[1] * vy + mtx_[3];
            y = mtx_[4] * vx + mtx_[5] * vy + mtx_[7];
        }

        /**
         * <p>
         * Transforms the x and z component of a vector using the current Transform and places the results
         * into the pass-by-reference parameters.
         * </p>
         *
         * @param x is the x componentof the point.
         * @param z is the z componentof the point.
         */
        public void TransVectorXZ(ref float x, ref float z)
        {
            float vx = x, vz = z;
            // y is taken as 0, so column 1 is skipped.
            x = mtx_[0] * vx + mtx_[2] * vz + mtx_[3];
            z = mtx_[8] * vx + mtx_[10] * vz + mtx_[11];
        }

        private static bool _checkArgumentException(float x, float y, float z)
        {
            return _checkArgumentException(x) || _checkArgumentException(y) || _checkArgumentException(z);
        }

        private static bool _checkArgumentException(float v)
        {
            // NaN and both infinities are rejected; very large finite values still pass.
            return (float.IsNaN(v) || float.IsInfinity(v));
        }
    }
}
