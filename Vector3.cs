/*
 * A mutable float 3-vector that LoadOBJ fills and DrawOBJ reads. normalize and crossProduct each
 * return a new vector and leave this one unchanged.
 */
using System;

namespace FourAxleTest
{
    public class Vector3
    {
        public float x, y, z;

        public Vector3()
        {
        }

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        /// <summary>
        /// 单位向量
        /// </summary>
        public Vector3 normalize()
        {
            // A zero vector gives len 0 and NaN components.
            float len = (float)Math.Sqrt(x * x + y * y + z * z);
            return new Vector3(x / len, y / len, z / len);
        }

        /// <summary>
        /// 叉积 this × v
        /// </summary>
        public Vector3 crossProduct(Vector3 v)
        {
            // For example, (1,0,0) × (0,1,0) gives (0,0,1).
            return new Vector3(y * v.z - z * v.y, z * v.x - x * v.z, x * v.y - y * v.x);
        }
    }
}
