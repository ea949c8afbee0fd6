/*
 * Drives the ray tracer end to end through the form's Render button, then checks sampled pixel
 * colours, the time text and the saved bitmap. Separate facts check triangle and sphere hit
 * distances and normals, nearest-hit colouring and perspective projection. Expected distances and
 * colours are worked out from each scene's geometry.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Ray_Tracing.Tests
{
    // One class, so that xunit runs these one at a time on the one display.
    public class RayTracingTests
    {
        [Fact]
        public void RenderDrawsTheRoomShowsTheTimeAndSavesTheImage()
        {
            string oldDirectory = Directory.GetCurrentDirectory();
            string directory = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(directory);
            Directory.SetCurrentDirectory(directory);
            try
            {
                using (FormRay form = new FormRay())
                {
                    form.Show();
                    PictureBox box = form.Controls.OfType<PictureBox>().Single();
                    // Pixel coordinates sampled below are only valid for a 640 by 480 picture.
                    Assert.Equal(new Size(640, 480), box.Size);
                    form.Controls.OfType<Button>().Single(b => b.Text == "Render").PerformClick();

                    Bitmap image = (Bitmap)box.Image;
                    // These pixels are expected to show the screen, the wall and the desk of the
                    // rendered room.
                    Color screen = image.GetPixel(161, 291), wall = image.GetPixel(321, 241), desk = image.GetPixel(91, 411);
                    Assert.True(screen.B > 100 && screen.R == 0 && screen.G == 0, "screen " + screen);
                    Assert.True(wall.R > 100 && wall.R == wall.G && wall.G == wall.B, "wall " + wall);
                    // Red is more than twice green, and green equals blue, so the desk reads as a
                    // shaded reddish colour.
                    Assert.True(desk.R > 2 * desk.G && desk.G > 0 && desk.G == desk.B, "desk " + desk);
                    double seconds;
                    // The time display must parse as a number. Its value is not checked.
                    Assert.True(double.TryParse(form.Controls.OfType<TextBox>().Single().Text, out seconds));

                    string file = Directory.GetFiles(directory, "*.Bmp").Single();
                    using (Bitmap saved = new Bitmap(file))
                    {
                        Assert.Equal(ImageFormat.Bmp, saved.RawFormat);
                        Assert.Equal(new Size(640, 480), saved.Size);
                        // Every pixel of the saved file must match the displayed image exactly.
                        for (int y = 0; y < 480; y++)
                            for (int x = 0; x < 640; x++)
                                Assert.Equal(image.GetPixel(x, y).ToArgb(), saved.GetPixel(x, y).ToArgb());
                    }
                }
            }
            finally
            {
                // The old directory is restored first, so the temporary directory is no longer
                // current when it is deleted with its contents.
                Directory.SetCurrentDirectory(oldDirectory);
                Directory.Delete(directory, true);
            }
        }

        [Fact]
        public void TriangleIsHitFromEitherSideInsideItsEdges()
        {
            // Wound so that its normal faces -Z, towards a ray travelling along +Z.
            Triangle triangle = new Triangle(new Vertex(0, 0, 5), new Vertex(0, 1, 5), new Vertex(1, 0, 5),
                                             0.3f, 0.7f, 0, 0, 0, Color.White);

            // A ray from (0.2,0.2,0) along +Z meets the plane z=5 after 5 units. At (0.8,0.8),
            // x+y=1.6 lies past the hypotenuse, so the miss returns 0.
            Assert.Equal(5f, triangle.Intersect(new Vertex(0.2f, 0.2f, 0), new Vertex(0, 0, 1)), 4);
            Assert.Equal(0f, triangle.Intersect(new Vertex(0.8f, 0.8f, 0), new Vertex(0, 0, 1)));
            // A ray coming from z=10 hits the back face, still at distance 5.
            Assert.Equal(5f, triangle.Intersect(new Vertex(0.2f, 0.2f, 10), new Vertex(0, 0, -1)), 4);
            // A ray parallel to the triangle's plane never meets it and gives 0.
            Assert.Equal(0f, triangle.Intersect(new Vertex(0.2f, 0.2f, 0), new Vertex(1, 0, 0)));

            Vertex normal = triangle.NormalAt(new Vertex(0.2f, 0.2f, 5));
            Assert.True(normal.X == 0 && normal.Y == 0 && normal.Z < 0);
        }

        [Fact]
        public void SphereGivesTheNearSideFromOutsideAndTheFarSideFromInside()
        {
            Sphere sphere = new Sphere(new Vertex(0, 0, 10), 2, 0.3f, 0.7f, 0, 0, 0, Color.Red);

            // The centre is at z=10 with radius 2, so from the origin the near surface is at 8.
            // From inside at z=9 the far surface at 12 is 3 away.
            Assert.Equal(8f, sphere.Intersect(new Vertex(0, 0, 0), new Vertex(0, 0, 1)), 4);
            Assert.Equal(3f, sphere.Intersect(new Vertex(0, 0, 9), new Vertex(0, 0, 1)), 4);
            Assert.Equal(0f, sphere.Intersect(new Vertex(3, 0, 0), new Vertex(0, 0, 1)));
            Assert.Equal(0f, sphere.Intersect(new Vertex(0, 0, 0), new Vertex(0, 0, -1)));

            Vertex normal = sphere.NormalAt(new Vertex(0, 0, 8));
            Assert.Equal(-1f, normal.Z, 4);
        }

        [Fact]
        public void NearestHitGivesThePixelsColourAndAMissIsBlack()
        {
            Shape[] shapes =
            {
                new Triangle(new Vertex(-10, -10, 50), new Vertex(-10, 30, 50), new Vertex(30, -10, 50),
                             0.3f, 0.7f, 0, 0, 0, Color.Lime),
                new Sphere(new Vertex(0, 0, 20), 3, 0.3f, 0.7f, 0, 0, 0, Color.Red),
            };
            // The same vertex is passed to the constructor twice and to GenerateRays.
            Vertex camera = new Vertex(0, 0, 1);
            Bitmap surface = new Bitmap(640, 480);
            using (PictureBox box = new PictureBox { Image = surface })
                new RayTracer(camera, shapes, camera).GenerateRays(camera, surface, box);

            // The sphere at z=20 covers the centre in front of the triangle. Pixel (400,200) sees
            // only the lime triangle, and the corner (0,0) hits nothing.
            Color centre = surface.GetPixel(320, 240), beside = surface.GetPixel(400, 200);
            Assert.True(centre.R > 200 && centre.G == 0 && centre.B == 0, "sphere " + centre);
            Assert.True(beside.G > 200 && beside.R == 0 && beside.B == 0, "triangle " + beside);
            Assert.Equal(Color.Black.ToArgb(), surface.GetPixel(0, 0).ToArgb());
        }

        [Fact]
        public void ProjectionDividesByDepthWithFocalLengthFive()
        {
            Triangle triangle = new Triangle(new Vertex(0, 0, 5), new Vertex(0, 1, 5), new Vertex(1, 0, 5),
                                             0.3f, 0.7f, 0, 0, 0, Color.White);

            // Focal length 5 scales x and y by 5/z: 5·2/10=1 and 5·4/10=2, and z becomes 0.
            Vertex q = triangle.Projection(new Vertex(2, 4, 10));
            Assert.Equal(new[] { 1f, 2f, 0f }, new[] { q.X, q.Y, q.Z });
        }
    }
}
