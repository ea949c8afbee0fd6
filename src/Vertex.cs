/*
 * Holds three public float coordinates. Every operator and method returns a new Vertex and leaves
 * its operands unchanged. The one exception to returning a Vertex is * between two vertices, which
 * returns a float.
 */
using System;

namespace Ray_Tracing
{
    /// <summary>
    /// A point or direction in 3D. Between two vertices * is the dot product.
    /// </summary>
    public class Vertex
    {
        public float X;
        public float Y;
        public float Z;

        public Vertex(float x, float y, float z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public static Vertex operator +(Vertex a, Vertex b)
        {
            return new Vertex(a.X + b.X, a.Y + b.Y, a.Z + b.Z);
        }

        public static Vertex operator -(Vertex a, Vertex b)
        {
            return new Vertex(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
        }

        public static float operator *(Vertex a, Vertex b)
        {
            return a.X * b.X + a.Y * b.Y + a.Z * b.Z;
        }

        public static Vertex operator *(float t, Vertex v)
        {
            return new Vertex(t * v.X, t * v.Y, t * v.Z);
        }

        public static Vertex operator /(Vertex v, float r)
        {
            return new Vertex(v.X / r, v.Y / r, v.Z / r);
        }

        public Vertex CrossProduct(Vertex v)
        {
            // Each component is built from the other two axes. For example, (1,0,0) crossed with
            // (0,1,0) gives (0·0−0·1, 0·0−1·0, 1·1−0·0) = (0,0,1).
            return new Vertex(Y * v.Z - Z * v.Y, Z * v.X - X * v.Z, X * v.Y - Y * v.X);
        }

        public Vertex Normalize()
        {
            // Divides by the square root of the dot product with itself, which is the length. A
            // zero vector gives 0/0, so every component becomes NaN.
            return this / (float)Math.Sqrt(this * this);
        }
    } // end Vertex
}
