// Stand-in for UnityEngine.Matrix4x4: a 4x4 matrix acting on column vectors, as Unity's does.
namespace UnityEngine
{
    /// <summary>
    /// AroundPivot builds the pivot matrix directly: scaling by 2 about (10,10) gives translation
    /// -10,-10, so MultiplyPoint maps (15,10) to (20,10).
    /// </summary>
    public struct Matrix4x4
    {
        // m.M11..M44 存 Unity 的第 0..3 行、第 0..3 列
        System.Numerics.Matrix4x4 m;

        public static Matrix4x4 identity { get { return new Matrix4x4 { m = System.Numerics.Matrix4x4.Identity }; } }

        public float this[int row, int column]
        {
            get { return m[row, column]; }
            set { m[row, column] = value; }
        }

        public static Matrix4x4 operator *(Matrix4x4 a, Matrix4x4 b)
        {
            return new Matrix4x4 { m = a.m * b.m };
        }

        public Vector3 MultiplyPoint(Vector3 p)
        {
            float w = m.M41 * p.x + m.M42 * p.y + m.M43 * p.z + m.M44;
            return new Vector3(m.M11 * p.x + m.M12 * p.y + m.M13 * p.z + m.M14,
                m.M21 * p.x + m.M22 * p.y + m.M23 * p.z + m.M24,
                m.M31 * p.x + m.M32 * p.y + m.M33 * p.z + m.M34) * (1 / w);
        }

        // T(p) * [[a,b],[c,d]] * T(-p)：绕 p 点做线性变换
        internal static Matrix4x4 AroundPivot(float a, float b, float c, float d, Vector2 p)
        {
            Matrix4x4 r = identity;
            r.m.M11 = a;
            r.m.M12 = b;
            r.m.M21 = c;
            r.m.M22 = d;
            r.m.M14 = p.x - a * p.x - b * p.y;
            r.m.M24 = p.y - c * p.x - d * p.y;
            return r;
        }

        public override string ToString()
        {
            return m.ToString();
        }
    }
}
