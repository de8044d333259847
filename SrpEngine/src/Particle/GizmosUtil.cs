/*
 * Draws wireframe editor gizmos for particle emitter shapes with Unity's Gizmos line API.
 * DrawParticleGizmos picks a shape routine from the ShapType. Each routine sets Gizmos.color,
 * builds a TRS matrix from position, rotation and scale, and maps local-space points through it,
 * so the wireframe follows the emitter's transform. The circle overload that takes a matrix is the
 * shared primitive; the Vector3 overload, the hemisphere and the cone all reuse it. Circles are
 * approximated by straight segments, whose count comes from the segments argument.
 */
using UnityEngine;

namespace SrpEngine.Particle
{
    public class GizmosUtil
    {
        /// <summary>
        /// Traces a circle of the given radius in the local XZ plane, shifted by offset and then
        /// transformed by trs. Each step advances 360/segments degrees, so segments = 4 puts
        /// vertices at 0, 90, 180, 270 and 360 degrees.
        /// </summary>
        public static void DrawCircle(Matrix4x4 trs, float radius, float segments, Color color,Vector3 offset)
        {
            Gizmos.color = color;
            float angle = 360.0f / segments;
            float theta = 0f;
            float x = Mathf.Cos(theta) * radius;
            float z = Mathf.Sin(theta) * radius;
            Vector3 startVertex = trs.MultiplyPoint(new Vector3(x,0,z) + offset);
            Vector3 firstVertex = startVertex;
            // i runs up to segments inclusive, so the last vertex comes back to the start angle,
            // and the closing line below joins the final vertex to the first.
            for (int i = 1; i <= segments; i++)
            {
                float radian = Mathf.Deg2Rad * angle * i;
                x = Mathf.Cos(radian) * radius;
                z = Mathf.Sin(radian) * radius;
                Vector3 pos = new Vector3(x, 0, z) + offset;
                pos = trs.MultiplyPoint(pos);
                Gizmos.DrawLine(startVertex, pos);
                startVertex = pos;
            }
            Gizmos.DrawLine(startVertex, firstVertex);
        }

        public static void DrawParticleGizmos(ShapType shapType, Vector3 pos, Quaternion rotation, Vector3 scale, float angle,float radius, float segments,Color color)
        {
            // Shape values not listed here draw nothing.
            switch (shapType)
            {
                case ShapType.Cone:
                    DrawCone(pos, rotation, scale, angle, radius, segments, color);
                    break;
                case ShapType.Circle:
                    DrawCircle(pos, rotation, scale, radius, segments, color);
                    break;
                case ShapType.Edge:
                    DrawEdge(pos, rotation, scale, radius, color);
                    break;
                case ShapType.HemiSphere:
                    DrawHemiSphere(pos, rotation, scale, angle, radius, segments, color);
                    break;
                case ShapType.Sphere:
                    DrawSphere(pos, rotation, scale, radius, segments, color);
                    break;
            }
        }

        /// <summary>
        /// Draws one segment of length radius along local X, centred on the origin, so radius 2
        /// spans from -1 to 1 before scaling.
        /// </summary>
        public static void DrawEdge(Vector3 pos, Quaternion rotation, Vector3 scale, float radius, Color color)
        {
            Gizmos.color = color;
            Matrix4x4 trs = Matrix4x4.TRS(pos, rotation, scale);
            Vector3 left = trs.MultiplyPoint(new Vector3(-radius / 2.0f, 0, 0));
            Vector3 right = trs.MultiplyPoint(new Vector3(radius / 2.0f, 0, 0));
            Gizmos.DrawLine(left, right);
        }

        public static void DrawCircle(Vector3 pos, Quaternion rotation, Vector3 scale, float radius, float segments, Color color)
        {
            DrawCircle(Matrix4x4.TRS(pos,rotation,scale),radius,segments,color,Vector3.zero);
        }

        /// <summary>
        /// Draws three great circles of the same radius, one each in the local YZ, XY and XZ
        /// planes. All three advance together, so they share the same angle per segment.
        /// </summary>
        public static void DrawSphere(Vector3 pos, Quaternion rotation, Vector3 scale, float radius, float segments, Color color)
        {
            Gizmos.color = color;
            Matrix4x4 trs = Matrix4x4.TRS(pos, rotation, scale);
            float angle = 360.0f / segments;
            float theta = 0f;
            float x = Mathf.Cos(theta) * radius;
            float y = Mathf.Sin(theta) * radius;
            Vector3 startFront = trs.MultiplyPoint(new Vector3(0, y, x));
            Vector3 startRight = trs.MultiplyPoint(new Vector3(x, y, 0));
            Vector3 startTop = trs.MultiplyPoint(new Vector3(x, 0, y));
            Vector3 firstFront = startFront;
            Vector3 firstRight = startRight;
            Vector3 firstTop = startTop;
            for (int i = 1; i <= segments; i++)
            {
                float radian = Mathf.Deg2Rad * angle * i;
                x = Mathf.Cos(radian) * radius;
                y = Mathf.Sin(radian) * radius;
                Vector3 frontPos = new Vector3(0, y, x);
                Vector3 rightPos = new Vector3(x, y, 0);
                Vector3 topPos = new Vector3(x, 0, y);
                frontPos = trs.MultiplyPoint(frontPos);
                rightPos = trs.MultiplyPoint(rightPos);
                topPos = trs.MultiplyPoint(topPos);
                Gizmos.DrawLine(startFront, frontPos);
                Gizmos.DrawLine(startRight, rightPos);
                Gizmos.DrawLine(startTop, topPos);
                startFront = frontPos;
                startRight = rightPos;
                startTop = topPos;
            }
            Gizmos.DrawLine(firstFront, startFront);
            Gizmos.DrawLine(firstRight, startRight);
            Gizmos.DrawLine(firstTop, startTop);
        }

        /// <summary>
        /// Draws the base circle in the XZ plane plus two half arcs that rise over the top, one in
        /// the YZ plane and one in the XY plane.
        /// </summary>
        public static void DrawHemiSphere(Vector3 pos, Quaternion rotation, Vector3 scale, float angle, float radius, float segments, Color color)
        {
            Gizmos.color = color;
            Matrix4x4 trs = Matrix4x4.TRS(pos, rotation, scale);

            DrawCircle(trs, radius, segments, color, Vector3.zero);

            // The arcs cover 180 degrees, so each step is half the full-circle step: segments = 6
            // gives 30-degree steps that end at the opposite rim.
            float angleGap = 180.0f / segments;
            float theta = 0f;
            float x = Mathf.Cos(theta) * radius;
            float y = Mathf.Sin(theta) * radius;
            Vector3 startFront = trs.MultiplyPoint(new Vector3(0, y, x));
            Vector3 startRight = trs.MultiplyPoint(new Vector3(x, y, 0));
            for (int i = 1; i <= segments; i++)
            {
                float radian = Mathf.Deg2Rad * angleGap * i;
                x = Mathf.Cos(radian) * radius;
                y = Mathf.Sin(radian) * radius;
                Vector3 frontPos = new Vector3(0, y, x);
                Vector3 rightPos = new Vector3(x, y, 0);
                frontPos = trs.MultiplyPoint(frontPos);
                rightPos = trs.MultiplyPoint(rightPos);
                Gizmos.DrawLine(startFront, frontPos);
                Gizmos.DrawLine(startRight, rightPos);
                startFront = frontPos;
                startRight = rightPos;
            }
        }

        public static void DrawCone(Vector3 pos, Quaternion rotation, Vector3 scale, float angle, float radius, float segments, Color color)
        {
            Gizmos.color = color;
            // k is the secant of the cone angle, which is given in degrees. Angle 60 gives cos 0.5
            // and k = 2, so the top ring radius becomes (1 + 2) * radius = 3 * radius.
            float k = 1.0f / Mathf.Cos(angle / 180.0f * Mathf.PI);
            Matrix4x4 trs = Matrix4x4.TRS(pos, rotation, scale);
            float topRadius = (1 + k) * radius;

            DrawCircle(trs, radius, segments, color, Vector3.zero);
            // The top ring sits one unit up local Y, so the cone's height before scaling is always
            // 1.
            DrawCircle(trs, radius * (k + 1), segments, color, new Vector3(0,1,0));
            Vector3 frontPos = trs.MultiplyPoint(new Vector3(0, 0, radius));
            Vector3 backPos = trs.MultiplyPoint(new Vector3(0, 0, -radius));
            Vector3 leftPos = trs.MultiplyPoint(new Vector3(radius, 0, 0));
            Vector3 rightPos = trs.MultiplyPoint(new Vector3(-radius, 0, 0));
            Vector3 frontHeightPos = trs.MultiplyPoint(new Vector3(0, 1, topRadius));
            Vector3 backHeightPos = trs.MultiplyPoint(new Vector3(0, 1, -topRadius));
            Vector3 leftHeightPos = trs.MultiplyPoint(new Vector3(topRadius, 1, 0));
            Vector3 rightHeightPos = trs.MultiplyPoint(new Vector3(-topRadius, 1, 0));
            // Four side lines join matching points on the base ring and the top ring along local
            // ±X and ±Z.
            Gizmos.DrawLine(frontPos, frontHeightPos);
            Gizmos.DrawLine(backPos, backHeightPos);
            Gizmos.DrawLine(leftPos, leftHeightPos);
            Gizmos.DrawLine(rightPos, rightHeightPos);
        }
    }
}
