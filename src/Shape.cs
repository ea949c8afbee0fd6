using System;
using System.Collections;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;

namespace Ray_Tracing
{
   public abstract class Shape
    {

      public float Ambient;
      public float Dif;
      public float Ref;
      public float Trans;
      public float Spec;
      public Color DiffuseColor;

      public Vertex V0;
      public Vertex V1;
      public Vertex V2;

     // General Template, no specification on the type of Shape
     public abstract float Intersect(Vertex Ro, Vertex Rd);

      public abstract Vertex NormalAt(Vertex p);
    }

    public class Triangle : Shape
    {
        public Triangle(Vertex V0, Vertex V1, Vertex V2, float ambient,
                                    float dif, float spec, float refl, float trans, 
                              Color diffuseColor)
        {
            this.V0 = V0;
            this.V1 = V1;
            this.V2 = V2;
            this.Ambient = ambient;
            this.Dif = dif;
            this.Ref = refl;
            this.Spec = spec;
            this.DiffuseColor = diffuseColor;
        }  

     /// <summary>
     /// Perspective divide with focal length 5. Z of the result stays 0.
     /// </summary>
     public Vertex Projection(Vertex p)
     {
          Vertex q = new Vertex(0, 0, 0);
          // Assuming a focal length of 5, application of the formulas

          q.X = 5 * p.X / p.Z;
          q.Y = 5 * p.Y / p.Z;

          return q;
     } // end Projection
    

     /// <summary>
     /// Edge and cross-product intersection test. u, v and the returned t are scaled by f = 1/a,
     /// so u and v are checked against 0 and 1 whatever the sign of a. Returns 0 for a miss.
     /// </summary>
     public override float Intersect(Vertex Ro, Vertex Rd)
     {
          Vertex edge1 = V1 - V0;
          Vertex edge2 = V2 - V0;
          
          Vertex h,s,q;
          double a,f,u,v;
          h = Rd.CrossProduct(edge2);
          a = edge1*h;

          // a near zero means the ray runs parallel to the triangle's plane.
          if (a > -0.00001f && a < 0.00001f) return 0;

          f = 1 / a;
           s = Ro - V0;
          u = f * (s*h);

          if (u < 0.0 || u > 1.0) return 0;

          q = s.CrossProduct(edge1);
          v = f * (Rd*q);

          if (v < 0.0 || u + v > 1.0) return 0;

          // at this stage we can compute t to find out where the intersection point is on the line
          return edge2 * q * (float)f;
         
     } // end Intersect

     /// <summary>
     /// The result is not unit length and its direction follows the vertex order V0, V1, V2.
     /// ShadeDiffuse normalises it. With the opposite winding the dot product with the light goes
     /// negative and the face is clamped to black.
     /// </summary>
     public override Vertex NormalAt(Vertex p)
     {
          Vertex p1 = V1 - V0;
          Vertex p2 = V2 - V0;
          Vertex normal = p1.CrossProduct(p2);

          return normal;
     } // end NormalAt

    } // end Triangle

    public class RayTracer
    {
        private Vertex light;
        private Vertex camera;

        private Shape[] shapeAll;

        public RayTracer(Vertex light, Shape[] shapeAll, Vertex camera)
        {
            this.light = light;
            this.camera = camera;
            this.shapeAll = shapeAll;
        } // end Constructor

     //Create the intersected colour, using the cosine rule
    private Color ShadeDiffuse (Shape s, Vertex intersectionPoint, Vertex Rd)
    {
        // Direction from the hit point to the light. Its dot product with the unit normal is the
        // cosine of the incidence angle.
        Vertex lightpoint = (light - intersectionPoint).Normalize();
        float redDiffuse = 0;
        float greenDiffuse = 0;
        float blueDiffuse = 0;

        //Compute the normal value and normalise it
        Vertex normal = s.NormalAt(intersectionPoint);
        normal = normal.Normalize();

        //Extract colour values from the colour of shape
        //Scale the intersected colour
        Color diffuseColor = s.DiffuseColor;
        redDiffuse += normal * lightpoint * diffuseColor.R;
        greenDiffuse += normal * lightpoint * diffuseColor.G; 
        blueDiffuse += normal * lightpoint * diffuseColor.B;

        //Check not exceeding boundaries
        redDiffuse = redDiffuse > 255 ? 255 : redDiffuse;
        // A surface facing away from the light gives a negative cosine, which is clamped to 0
        // here.
        redDiffuse = redDiffuse < 0 ? 0 : redDiffuse;
        greenDiffuse = greenDiffuse > 255 ? 255 : greenDiffuse;
        greenDiffuse = greenDiffuse < 0 ? 0 : greenDiffuse;
        blueDiffuse = blueDiffuse > 255 ? 255 : blueDiffuse;
        blueDiffuse = blueDiffuse < 0 ? 0 : blueDiffuse;

        return Color.FromArgb((int)redDiffuse, 
                                  (int)greenDiffuse, 
                                    (int)blueDiffuse);
    } //end ShadeDiffuse


    //Add in surface properties to apply shaping to material
    private Color ShadingModel(Shape s, Color diffuseColor, float amb, float dif)
    { 
        // Extract the shape colour and scale it
        Color ambientColor = s.DiffuseColor;    
        // Ambient adds the unshaded surface colour, so faces turned away from the light still get
        // amb times their colour.
        int r = Math.Min(255, (int)(amb*ambientColor.R + dif*diffuseColor.R));
        int g = Math.Min(255, (int)(amb * ambientColor.G + dif * diffuseColor.G));
        int b = Math.Min(255, (int)(amb * ambientColor.B + dif * diffuseColor.B));

        return Color.FromArgb(r, g, b);
    } // end ShadingModel

      //General RayTrace method
    private Color TraceRay(Vertex Ro, Vertex Rd)
    {
        ArrayList intersected = new ArrayList();
        float t = 0;

        foreach (Shape s in shapeAll)
        {
            t = s.Intersect(Ro, Rd);
            // Zero means a miss. The 0.1 cutoff also drops hits very close to the ray origin.
            if (t > 0.1f)
                intersected.Add(new Intersected(t, s));
        }
        if (intersected.Count > 0)
        {
            intersected.Sort();

            //Gather nearest intersect value
            float nearestT = ((Intersected)intersected[0]).T;
            Shape s = ((Intersected)intersected[0]).S;

            //Calculate intersection vector
            Vertex intersectionPoint = Ro + nearestT * Rd;

            Color diffuseColor = ShadeDiffuse(s, intersectionPoint, Rd);
            return ShadingModel(s, diffuseColor, s.Ambient, s.Dif);
        }
        else return Color.Black;
    } // end TraceRay

    public void GenerateRays(Vertex camera, Bitmap surface, PictureBox surfacePictureBox)
    {
        //From the top left corner
        for (int y = 0; y < 480; y++)
        {
            // Pixels map onto the plane z = 6. x runs 0..639 onto -4..4 and y runs 0..479 onto
            // 3..-3, so row 0 is the top of the image. Each ray points from the camera towards
            // that plane point.
            for (int x = 0; x < 640; x++)
            {
                //convert to a coordinate system
                Vertex Rd = new Vertex(8 * x / 639.0f - 4,
                               3 - y * 6 / 479.0f, 6);
                //Subtract camera vertex
                Rd = (Rd - camera).Normalize();

                //Get the colour from TraceRay
                Color colour = TraceRay(camera, Rd);

                //Draw pixel, using SetPixel
                surface.SetPixel(x, y, colour);
            }
            // Redrawing once per row shows progress without the cost of a refresh per pixel.
            surfacePictureBox.Refresh();
        }//end for
    } //end GenerateRays

   } // end RayTracer


    public class Sphere : Shape
    {
        public Vertex Center;
        public float Radius;

        public Sphere(Vertex Center, float radius, float amb, float dif, float spec,
                        float refl, float trans, Color diffuseColor)
        {
          this.Center = Center;
          Radius = radius;
          Ambient = amb;
          Dif = dif;
          Ref = refl;
          Spec = spec;
          Trans = trans;
          DiffuseColor = diffuseColor;
           
        }
        /// <summary>
        /// Returns the distance along Rd to the hit, or 0 for a miss. v is the projection of Centre
        /// - Ro onto Rd, which is a distance only because GenerateRays normalises Rd.
        /// </summary>
        public override float Intersect(Vertex Ro, Vertex Rd)
        {
          float deltaZ = 0;
          Vertex deltaP = Center - Ro;

          float v = deltaP * Rd;

          float fLength2 = deltaP * deltaP;
          float radius2 = Radius * Radius;

          // if v is negative and length is greater than the radius then there is no intersection
          // either the sphere is behind the ray or the ray is never going to reach the radius given its trajectory

          if (v < 0 && fLength2 > radius2) return 0;

          // if the squared distance from the centre to the ray is greater than radius2 the ray misses
          float v2 = v * v;
          // Squared distance from the centre to the ray's line. For centre (0,0,10), radius 2 and
          // a ray from the origin along +Z: v = 10, fLength2 = 100, otherside = 0, deltaZ = 2, so
          // the hit is at 8.
          float otherside = fLength2 - v2;

          if (otherside > radius2) return 0;

          deltaZ = (float)Math.Sqrt(radius2 - otherside);

          // if the origin is outside the sphere the nearer point is used,
          // otherwise the further away point needs to be determined
          if (fLength2 > radius2) return v - deltaZ;

          // The origin is inside the sphere, so the exit point is the only hit ahead of it.
          return v + deltaZ;
        } // end Intersect

     /// <summary>
     /// Unit length only for points on the surface, since |p - Center| equals Radius there.
     /// </summary>
     public override Vertex NormalAt(Vertex p)
     {
         return (p - Center) / Radius;
     }
 
    }
    
public class Intersected : IComparable
{

  /*
   * This class is to allow to be sorted
   * IComparable tells the sorting functions how to sort
   */

    public float T;
    public Shape S;

    public Intersected(float t, Shape s)
    {
        T = t;
        S = s;
    }

    /// <summary>
    /// The difference is scaled by 10000 and rounded, so T values less than 0.00005 apart compare
    /// as equal and their order after Sort is not fixed.
    /// </summary>
    int IComparable.CompareTo(object Second)
    {
        /*
         * Takes the difference of the first value with the second value,
         * scales it and rounds it to a whole value
        */
        return (int)Math.Round((T-((Intersected)Second).T) * 10000);

    }
    
}



} // end Namespace
