using System;
using java.io;
using bririlin.unity.util;

namespace bririlin.unity.m3d4.util3d
{
    /**
     * <p>
     * This class represents a 3D vector.
     * </p>
     * <p>
     * This Math package is an implementation of parts of the Graphics3D
     * math package used by Adobe Flash.
     * </p>
     * <p>
     * This class is not thread safe.
     * </p>
     */
    public class Vector3D : ISerializable
    {

        /**
         * x component of vector.
         */
        public float x_;

        /**
         * y component of vector.
         */
        public float y_;

        /**
         * z component of vector.
         */
        public float z_;

        /**
         * <p>
         * Creates a new Vector initialized to the zero vector (0, 0, 0).
         * </p>
         */
        public Vector3D()
        {
            x_ = y_ = z_ = 0.0f;
        }

        /**
         * <p>
         * Creates a new Vector with the given component values.
         * </p>
         *
         * @param x the x component.
         * @param y the y component.
         * @param z the z component.
         */
        public Vector3D(float x, float y, float z)
        {
            Set(x, y, z);
        }

        /**
         * <p>
         * Creates a new Vector with the same values as the given Vector.
         * </p>
         *
         * @param v the vector from which to take the initial values.
         * @throws System.NullReferenceException if v is null.
         */
        public Vector3D(Vector3D v)
        {
            // Copies the three values. Later changes to v do not affect this vector.
            Set(v);
        }

        /**
         * <p>
         * Afds this vector to another vector and replaces this vector contents with the result.
         * </p>
         *
         * @param x the x component of the vector to be added.
         * @param y the y component of the vector to be added.
         * @param z the z component of the vector to be added.
         */
        public void Add(float x, float y, float z)
        {
            // Mutates this vector in place, so every holder of this reference sees the new values.
            x_ += x;
            y_ += y;
            z_ += z;
        }

        /**
         * <p>
         * Adds another vector to this vector and replaces this vector contents with the result.
         * </p>
         *
         * @param v the vector to be added.
         * @throws System.NullReferenceException if v is null.
         */
        public void Add(Vector3D v)
        {
            Add(v.x_, v.y_, v.z_);
        }

        /**
         * <p>
         * Sets this vector to its cross product: thisVector_ = thisVector_ x v.
         * This vector is treated as the first term of the cross product.
         * <br>
         * The result is a vector perpendicular to both the input vectors and length |thisVector_ x v| = |thisVector| * |v| * sin(thisVector_ ^ v).
         * <br>
         * The result vector also satisfies the "right hand rule": if the fingers of the right hand are curled from thisVector_ to v, the thumb points approximately in the direction of the cross product of thisVector_ and v.
         * </p>
         *
         * @param v the vector to be cross.
         * @throws System.NullReferenceException if v is null.
         */
        public void Cross(Vector3D v)
        {
            // Passing this as the first operand is possible only because Cross(u, v) reads every
            // component before writing. Example: (0,1,0) x (1,0,0) leaves this as (0,0,-1).
            Cross(this, v);
        }

        /**
         * <p>
         * Sets this vector to its cross product: thisVector_ = v1 x v2.
         * This vector is treated as the first term of the cross product.
         * <br>
         * The result is a vector perpendicular to both the input vectors and length |v1 x v2| = |v1| * |v2| * sin(v1 ^ v2).
         * <br>
         * The result vector also satisfies the "right hand rule": if the fingers of the right hand are curled from v1 to v2, the thumb points approximately in the direction of the cross product of v1 and v2.
         * </p>
         *
         * @param u the first vector.
         * @param v the second vector.
         * @throws System.NullReferenceException if any argument is null.
         */
        public void Cross(Vector3D u, Vector3D v)
        {
            // All three components are computed as arguments before Set writes any field, so u or
            // v may be this vector itself, as in Cross(v). Example: (1,0,0) x (0,1,0) gives
            // (0,0,1).
            Set(
                u.y_ * v.z_ - u.z_ * v.y_,
                u.z_ * v.x_ - u.x_ * v.z_,
                u.x_ * v.y_ - u.y_ * v.x_);
        }

        /**
         * <p>
         * Computes the dot product of this vector and the given vector.
         * </p>
         * <p>
         * The dot product is a measure of how closely aligned two vectors are.
         * If both vectors are unit vectors, the dot product is the cosine of
         * the angle between them.
         * </p>
         *
         * @param v the vector with which to compute the dot product.
         * @return the value of the dot product.
         * @throws System.NullReferenceException if v is null.
         */
        public float Dot(Vector3D v)
        {
            // Example: (1,2,3)·(4,5,6) = 4 + 10 + 18 = 32. A zero result means the vectors are
            // perpendicular.
            return x_ * v.x_ + y_ * v.y_ + z_ * v.z_;
        }

        /**
         * <p>
         * Computes the static dot product of v1 and v2.
         * </p>
         * <p>
         * The static dot product is a measure of how closely aligned two vectors are.
         * If both vectors are unit vectors, the dot product is the cosine of the
         * angle between them.
         * </p>
         *
         * @param v1 the first vector.
         * @param v2 the second vector.
         * @return the value of the dot product.
         * @throws System.NullReferenceException if any argument is null.
         */
        public static float Dot(Vector3D v1, Vector3D v2)
        {
            return v1.x_ * v2.x_ + v1.y_ * v2.y_ + v1.z_ * v2.z_;
        }

        /**
         * <p>
         * Gets the x component of this vector.
         * </p>
         *
         * @return the x component of this vector.
         */
        public float GetX()
        {
            return x_;
        }

        /**
         * <p>
         * Gets the y component of this vector.
         * </p>
         *
         * @return the y component of this vector.
         */
        public float GetY()
        {
            return y_;
        }

        /**
         * <p>
         * Gets the z component of this vector.
         * </p>
         *
         * @return the z component of this vector.
         */
        public float GetZ()
        {
            return z_;
        }

        /**
         * <p>
         * Changes this vector to have unit length while
         * remaining parallel to its original direction.
         * </p>
         * <p>
         * Note: this vector must have been initialized to be a valid vector prior to
         * calling this method.
         * <p>
         *
         * @throws ArithmeticException if the length of this vector is zero.
         */
        public void Normalize()
        {
            // Only the exact zero vector throws. Other vectors go on to division. Example: (3,4,0)
            // has length 5 and becomes (0.6,0.8,0).
            if (x_ == 0 && y_ == 0 && z_ == 0)
            {
                throw new ArithmeticException();
            }
            float denominator = FastMath.Sqrt(x_ * x_ + y_ * y_ + z_ * z_);
            // A nonzero vector can still reach zero here. Components near 1e-30 have squares below
            // the float range, so the sum underflows to 0. The vector is then left unchanged
            // rather than divided by zero.
            if (denominator == 0)
            {
                return;
            }
            x_ /= denominator;
            y_ /= denominator;
            z_ /= denominator;
        }

        /**
         * <p>
         * Sets the values of this vector to the three given arguments.
         * </p>
         *
         * @param x The new x component of this vector.
         * @param y The new y component of this vector.
         * @param z The new z component of this vector.
         */
        public void Set(float x, float y, float z)
        {
            x_ = x;
            y_ = y;
            z_ = z;
        }

        /**
         * <p>
         * Sets the value of this vector to the value of vector v1.
         * </p>
         *
         * @param v the vector from which to get the values.
         * @throws System.NullReferenceException if v is null.
         */
        public void Set(Vector3D v)
        {
            Set(v.x_, v.y_, v.z_);
        }

        /**
         * <p>
         * Sets the point's x-coordinate.
         * </p>
         *
         * @param x the new x-coordinate.
         */
        public void SetX(float x)
        {
            this.x_ = x;
        }

        /**
         * <p>
         * Sets the point's y-coordinate.
         * </p>
         *
         * @param y the new y-coordinate.
         */
        public void SetY(float y)
        {
            this.y_ = y;
        }

        /**
         * <p>
         * Sets the point's z-coordinate.
         * </p>
         *
         * @param z the new z-coordinate.
         */
        public void SetZ(float z)
        {
            this.z_ = z;
        }

        public void Serialize(OutputStream stream)
        {
            // The write order x, y, z must match the read order in Deserialize. Each vector is
            // exactly three floats with no header.
            StreamUtil.WriteFloat(stream, x_);
            StreamUtil.WriteFloat(stream, y_);
            StreamUtil.WriteFloat(stream, z_);
        }

        public void Deserialize(InputStream stream)
        {
            // Reads back in the same x, y, z order Serialize wrote. Changing either order swaps
            // components in stored data.
            x_ = StreamUtil.ReadFloat(stream);
            y_ = StreamUtil.ReadFloat(stream);
            z_ = StreamUtil.ReadFloat(stream);
        }

        /// <summary>
        /// The operators allocate a new vector and leave both operands unchanged, unlike Add, which
        /// mutates this. A null operand throws NullReferenceException.
        /// </summary>
        public static Vector3D operator+(Vector3D z, Vector3D w)
        {
            return new Vector3D(z.x_ + w.x_, z.y_ + w.y_, z.z_ + w.z_);
        }

        public static Vector3D operator-(Vector3D z, Vector3D w)
        {
            return new Vector3D(z.x_ - w.x_, z.y_ - w.y_, z.z_ - w.z_);
        }

        /// <summary>
        /// Only vector * float is defined, so the scalar must be the right operand. Example:
        /// (1,2,3) * 2 gives (2,4,6).
        /// </summary>
        public static Vector3D operator*(Vector3D z, float w)
        {
            return new Vector3D(z.x_ * w, z.y_ * w, z.z_ * w);
        }

        /// <summary>
        /// Float division by 0 does not throw. It yields infinite or NaN components.
        /// </summary>
        public static Vector3D operator/(Vector3D z, float w)
        {
            return new Vector3D(z.x_ / w, z.y_ / w, z.z_ / w);
        }
    }
}
