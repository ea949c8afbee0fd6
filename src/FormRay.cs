/*
 * Builds a fixed scene of 106 triangles, a light position and a camera position, then ray traces
 * it into a 640x480 bitmap whenever the Render button is clicked. The constructor fills shapeAll
 * once, and the public fields shapeAll, light and camera are read again on every click, so any
 * change to them shows up on the next render. Each click creates a fresh bitmap, puts it in the
 * picture box, times RayTracer.GenerateRays with the wall clock, shows the elapsed seconds rounded
 * to two decimals and saves the bitmap as a BMP named from the clock. Main starts the form as the
 * application's message loop.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows;

namespace Ray_Tracing
{
	/// <summary>
	/// Main window that holds the scene data and runs a render on demand; all scene coordinates
	/// below lie inside the room box x -60..60, y -40..40, z 1..120.
	/// </summary>
	public class FormRay : System.Windows.Forms.Form
	{
		/// <summary>
		/// Its Click event is wired to renderButton_Click in InitializeComponent, which is the only
		/// way a render starts.
		/// </summary>
		private System.Windows.Forms.Button renderButton;
        /// <summary>
        /// Every surface handed to RayTracer, filled by the constructor with exactly 106 triangles
        /// at indices 0..105; adding a triangle means raising the array size too, or the assignment
        /// throws IndexOutOfRangeException.
        /// </summary>
        public Shape[] shapeAll;
        /// <summary>
        /// Set in the constructor to (0, 35, 60), inside the room and 5 units below its y=40 face.
        /// </summary>
        public Vertex light;
        /// <summary>
        /// The field initializer runs before the constructor body, so the camera exists before any
        /// render; (0, 0, 1) lies at the centre of the room's z=1 face, and the same vertex is
        /// passed to both the RayTracer constructor and GenerateRays.
        /// </summary>
        public Vertex camera = new Vertex(0, 0, 1);
		/// <summary>
		/// Receives the render time in seconds after each click; it is editable, but nothing reads
		/// it back.
		/// </summary>
		private System.Windows.Forms.TextBox sureTextBox;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Sized 640x480 in InitializeComponent, the same size as the bitmap each click creates, so
		/// the image fills it one pixel to one pixel.
		/// </summary>
		private System.Windows.Forms.PictureBox surfacePictureBox;
		/// <summary>
		/// Never assigned by InitializeComponent, so it stays null and Dispose relies on its null
		/// check.
		/// </summary>
		private System.ComponentModel.Container components = null;
        

		/// <summary>
		/// Creates the controls first, then sets the light and fills shapeAll; every rectangle face
		/// below is two triangles sharing one diagonal.
		/// </summary>
		public FormRay()
		{
			InitializeComponent();

            // Lies inside the room box, so no room face sits between it and the interior objects.
            light = new Vertex(0, 35, 60);

            /* Dikkat, yüzey.cs her bir yüzey için bir obje yaratır. Bu nedenle, aynı kare üzerinde iki üçgen belirlersek, iki ayrı kare olarak algılanır */

            // tüm objeleri belirliyoruz
            shapeAll = new Shape[106];
 
            // Odanın tavan, zemin, arka ve sağ-sol yan duvarlarını oluşturur
            shapeAll[0] = new Triangle(new Vertex(60, -40, 120), new Vertex(-60, -40, 120), new Vertex(-60, 40, 120),0.3f,0.7f,0,0,0,Color.White);
            // With shapeAll[0] this covers the z=120 face, the 120x80 rectangle split along the
            // diagonal from (60,-40) to (-60,40).
            shapeAll[1] = new Triangle(new Vertex(60, -40, 120), new Vertex(-60, 40, 120), new Vertex(60, 40, 120), 0.3f, 0.7f, 0, 0, 0, Color.White);
            // This pair covers the y=-40 face across the full x and z range of the room.
            shapeAll[2] = new Triangle(new Vertex(60, -40, 1),    new Vertex(-60, -40, 1), new Vertex(60, -40, 120), 0.3f, 0.7f, 0, 0, 0, Color.White);
            shapeAll[3] = new Triangle(new Vertex(-60, -40, 120), new Vertex(60, -40, 120),new Vertex(-60, -40, 1), 0.3f, 0.7f, 0, 0, 0, Color.White);
            // This pair covers the y=40 face; unlike the other room faces it passes 0.7f, 0.5f
            // instead of 0.3f, 0.7f as its two leading floats.
            shapeAll[4] = new Triangle(new Vertex(60, 40, 120), new Vertex(-60, 40, 1), new Vertex(60, 40, 1), 0.7f, 0.5f, 0, 0, 0, Color.White);
            shapeAll[5] = new Triangle(new Vertex(60, 40, 120), new Vertex(-60, 40, 120), new Vertex(-60, 40, 1), 0.7f, 0.5f, 0, 0, 0, Color.White);
            // This pair covers the x=60 face.
            shapeAll[6] = new Triangle(new Vertex(60, 40, 120), new Vertex(60, 40, 1), new Vertex(60, -40, 1), 0.3f, 0.7f, 0, 0, 0, Color.White);
            shapeAll[7] = new Triangle(new Vertex(60, 40, 120), new Vertex(60, -40, 1), new Vertex(60, -40, 120), 0.3f, 0.7f, 0, 0, 0, Color.White);
            // This pair covers the x=-60 face.
            shapeAll[8] = new Triangle(new Vertex(-60, 40, 120), new Vertex(-60, -40, 1), new Vertex(-60, 40, 1), 0.3f, 0.7f, 0, 0, 0, Color.White);
            shapeAll[9] = new Triangle(new Vertex(-60, 40, 120), new Vertex(-60, -40, 120), new Vertex(-60, -40, 1), 0.3f, 0.7f, 0, 0, 0, Color.White);
            // This pair covers the z=1 face, the plane the camera vertex lies on.
            shapeAll[10] = new Triangle(new Vertex(60, -40, 1), new Vertex(-60, 40, 1), new Vertex(-60, -40, 1), 0.3f, 0.7f, 0, 0, 0, Color.White);
            shapeAll[11] = new Triangle(new Vertex(60, -40, 1), new Vertex(60, 40, 1), new Vertex(-60, 40, 1), 0.3f, 0.7f, 0, 0, 0, Color.White);

            // İlk kutuyu oluşturuyoruz.-20-100-első
            shapeAll[12] = new Triangle(new Vertex(-10, -20, 100), new Vertex(-10, -20, 40), new Vertex(-40, -20, 40), 0.4f, 0.6f, 0, 0, 0, Color.Brown);
            // Indices 12..23 form a closed slab, x -40..-10, y -21..-20, z 40..100, one unit
            // thick: top, bottom, the two z ends and the two x sides, two triangles each.
            shapeAll[13] = new Triangle(new Vertex(-40, -20, 100), new Vertex(-10, -20, 100), new Vertex(-40, -20, 40), 0.4f, 0.6f, 0, 0, 0, Color.Brown);
            shapeAll[14] = new Triangle(new Vertex(-10, -21, 40), new Vertex(-10, -21, 100), new Vertex(-40, -21, 40), 0.4f, 0.6f, 0, 0, 0, Color.Brown);
            shapeAll[15] = new Triangle(new Vertex(-10, -21, 100), new Vertex(-40, -21, 100), new Vertex(-40, -21, 40), 0.4f, 0.6f, 0, 0, 0, Color.Brown);
            shapeAll[16] = new Triangle(new Vertex(-10, -20, 40), new Vertex(-10, -21, 40), new Vertex(-40, -21, 40), 0.4f, 0.6f, 0, 0, 0, Color.Brown);
            shapeAll[17] = new Triangle(new Vertex(-40, -20, 40), new Vertex(-10, -20, 40), new Vertex(-40, -21, 40), 0.4f, 0.6f, 0, 0, 0, Color.Brown);
            shapeAll[18] = new Triangle(new Vertex(-10, -21, 100), new Vertex(-10, -20, 100), new Vertex(-40, -21, 100), 0.4f, 0.6f, 0, 0, 0, Color.Brown);
            shapeAll[19] = new Triangle(new Vertex(-10, -20, 100), new Vertex(-40, -20, 100), new Vertex(-40, -21, 100), 0.4f, 0.6f, 0, 0, 0, Color.Brown);
            shapeAll[20] = new Triangle(new Vertex(-10, -20, 100), new Vertex(-10, -21, 100), new Vertex(-10, -21, 40), 0.4f, 0.6f, 0, 0, 0, Color.Brown);
            shapeAll[21] = new Triangle(new Vertex(-10, -20, 40), new Vertex(-10, -20, 100), new Vertex(-10, -21, 40), 0.4f, 0.6f, 0, 0, 0, Color.Brown);
            shapeAll[22] = new Triangle(new Vertex(-40, -21, 100), new Vertex(-40, -20, 100), new Vertex(-40, -21, 40), 0.4f, 0.6f, 0, 0, 0, Color.Brown);
            shapeAll[23] = new Triangle(new Vertex(-40, -20, 100), new Vertex(-40, -20, 40), new Vertex(-40, -21, 40), 0.4f, 0.6f, 0, 0, 0, Color.Brown);

            // İkinci kutuyu oluşturuyoruz. -20,40,50 önü
            shapeAll[24] = new Triangle(new Vertex(-15, -20, 50), new Vertex(-15, -40, 50), new Vertex(-40, -40, 50), 0.4f, 0.6f, 0, 0, 0, Color.Brown);
            // Indices 24..29 form a 2-unit-thick panel at z 50..52 reaching from y -40 up to y
            // -20, the underside of the slab; only its two z faces and its x=-15 edge are built.
            shapeAll[25] = new Triangle(new Vertex(-40, -20, 50), new Vertex(-15, -20, 50), new Vertex(-40, -40, 50), 0.4f, 0.6f, 0, 0, 0, Color.Brown);
            shapeAll[26] = new Triangle(new Vertex(-15, -20, 52), new Vertex(-15, -40, 52), new Vertex(-15, -40, 50), 0.4f, 0.6f, 0, 0, 0, Color.Brown);
            shapeAll[27] = new Triangle(new Vertex(-15, -20, 50), new Vertex(-15, -20, 52), new Vertex(-15, -40, 50), 0.4f, 0.6f, 0, 0, 0, Color.Brown);
            shapeAll[28] = new Triangle(new Vertex(-15, -40, 52), new Vertex(-15, -20, 52), new Vertex(-40, -40, 52), 0.4f, 0.6f, 0, 0, 0, Color.Brown);
            shapeAll[29] = new Triangle(new Vertex(-15, -20, 52), new Vertex(-40, -20, 52), new Vertex(-40, -40, 52), 0.4f, 0.6f, 0, 0, 0, Color.Brown);
            // Indices 30..35 repeat the same panel shape at z 90..92, so the slab rests on two
            // supports 40 units apart.
            shapeAll[30] = new Triangle(new Vertex(-15, -20, 90), new Vertex(-15, -40, 90), new Vertex(-40, -40, 90), 0.4f, 0.6f, 0, 0, 0, Color.Brown);
            shapeAll[31] = new Triangle(new Vertex(-40, -20, 90), new Vertex(-15, -20, 90), new Vertex(-40, -40, 90), 0.4f, 0.6f, 0, 0, 0, Color.Brown);
            shapeAll[32] = new Triangle(new Vertex(-15, -20, 92), new Vertex(-15, -40, 92), new Vertex(-15, -40, 90), 0.4f, 0.6f, 0, 0, 0, Color.Brown);
            shapeAll[33] = new Triangle(new Vertex(-15, -20, 90), new Vertex(-15, -20, 92), new Vertex(-15, -40, 90), 0.4f, 0.6f, 0, 0, 0, Color.Brown);
            shapeAll[34] = new Triangle(new Vertex(-15, -40, 92), new Vertex(-15, -20, 92), new Vertex(-40, -40, 92), 0.4f, 0.6f, 0, 0, 0, Color.Brown);
            shapeAll[35] = new Triangle(new Vertex(-15, -20, 92), new Vertex(-40, -20, 92), new Vertex(-40, -40, 92), 0.4f, 0.6f, 0, 0, 0, Color.Brown);

            // İçerideki ilk mavi kutuyu oluşturuyoruz -20,70,60 yan
            shapeAll[36] = new Triangle(new Vertex(-25, -4, 70), new Vertex(-25, -14, 70), new Vertex(-25, -14, 60), 0.4f, 0.6f, 0, 0, 0, Color.Blue);
            // Indices 36 and 37 are the only blue triangles: a 10x10 rectangle on the plane x=-25
            // spanning y -14..-4 and z 60..70.
            shapeAll[37] = new Triangle(new Vertex(-25, -4, 60), new Vertex(-25, -4, 70),  new Vertex(-25, -14, 60), 0.4f, 0.6f, 0, 0, 0, Color.Blue);
            // Indices 38..45 frame the blue rectangle on the same x=-25 plane with a 2-unit white
            // border, so the whole front spans y -16..-2 and z 58..72.
            shapeAll[38] = new Triangle(new Vertex(-25, -4, 72),  new Vertex(-25, -14, 72),  new Vertex(-25, -14, 70), 0.5f, 0.7f, 0, 0, 0, Color.White);
            shapeAll[39] = new Triangle(new Vertex(-25, -4, 70),  new Vertex(-25, -4, 72),   new Vertex(-25, -14, 70), 0.5f, 0.7f, 0, 0, 0, Color.White);
            shapeAll[40] = new Triangle(new Vertex(-25, -4, 60),  new Vertex(-25, -14, 60),  new Vertex(-25, -14, 58), 0.5f, 0.7f, 0, 0, 0, Color.White);
            shapeAll[41] = new Triangle(new Vertex(-25, -4, 58),  new Vertex(-25, -4, 60),   new Vertex(-25, -14, 58), 0.5f, 0.7f, 0, 0, 0, Color.White);
            shapeAll[42] = new Triangle(new Vertex(-25, -2, 72),  new Vertex(-25, -4, 72),   new Vertex(-25, -4, 58), 0.5f, 0.7f, 0, 0, 0, Color.White);
            shapeAll[43] = new Triangle(new Vertex(-25, -2, 58),  new Vertex(-25, -2, 72),   new Vertex(-25, -4, 58), 0.5f, 0.7f, 0, 0, 0, Color.White);
            shapeAll[44] = new Triangle(new Vertex(-25, -14, 72), new Vertex(-25, -16, 72),  new Vertex(-25, -16, 58), 0.5f, 0.7f, 0, 0, 0, Color.White);
            shapeAll[45] = new Triangle(new Vertex(-25, -14, 58), new Vertex(-25, -14, 72),  new Vertex(-25, -16, 58), 0.5f, 0.7f, 0, 0, 0, Color.White);
            // Indices 46..53 extend the framed front 3 units back to x=-28 with four side faces,
            // two triangles each.
            shapeAll[46] = new Triangle(new Vertex(-25, -2, 58),  new Vertex(-25, -16, 58),  new Vertex(-28, -16, 58), 0.5f, 0.7f, 0, 0, 0, Color.White);
            shapeAll[47] = new Triangle(new Vertex(-28, -2, 58),  new Vertex(-25, -2, 58),   new Vertex(-28, -16, 58), 0.5f, 0.7f, 0, 0, 0, Color.White);
            shapeAll[48] = new Triangle(new Vertex(-25, -16, 72), new Vertex(-25, -2, 72),   new Vertex(-28, -16, 72), 0.5f, 0.7f, 0, 0, 0, Color.White);
            shapeAll[49] = new Triangle(new Vertex(-25, -2, 72),  new Vertex(-28, -2, 72),   new Vertex(-28, -16, 72), 0.5f, 0.7f, 0, 0, 0, Color.White);
            shapeAll[50] = new Triangle(new Vertex(-25, -2, 72),  new Vertex(-25, -2, 58),   new Vertex(-28, -2, 58), 0.5f, 0.7f, 0, 0, 0, Color.White);
            shapeAll[51] = new Triangle(new Vertex(-28, -2, 72),  new Vertex(-25, -2, 72),   new Vertex(-28, -2, 58), 0.5f, 0.7f, 0, 0, 0, Color.White);
            shapeAll[52] = new Triangle(new Vertex(-25, -16, 58), new Vertex(-25, -16, 72),  new Vertex(-28, -16, 58), 0.5f, 0.7f, 0, 0, 0, Color.White);
            shapeAll[53] = new Triangle(new Vertex(-25, -16, 72), new Vertex(-28, -16, 72),  new Vertex(-28, -16, 58), 0.5f, 0.7f, 0, 0, 0, Color.White);
            // Indices 54..61 taper the rear from the 14x14 outline at x=-28 down to a 6x6 outline
            // at x=-34 (y -12..-6, z 62..68).
            shapeAll[54] = new Triangle(new Vertex(-28, -2, 58),  new Vertex(-28, -16, 58),  new Vertex(-34, -12, 62), 0.5f, 0.7f, 0, 0, 0, Color.White);
            shapeAll[55] = new Triangle(new Vertex(-34, -6, 62),  new Vertex(-28, -2, 58),   new Vertex(-34, -12, 62), 0.5f, 0.7f, 0, 0, 0, Color.White);
            shapeAll[56] = new Triangle(new Vertex(-28, -16, 72), new Vertex(-28, -2, 72),   new Vertex(-34, -12, 68), 0.5f, 0.7f, 0, 0, 0, Color.White);
            shapeAll[57] = new Triangle(new Vertex(-28, -2, 72),  new Vertex(-34, -6, 68),   new Vertex(-34, -12, 68), 0.5f, 0.7f, 0, 0, 0, Color.White);
            shapeAll[58] = new Triangle(new Vertex(-28, -2, 72),  new Vertex(-28, -2, 58),   new Vertex(-34, -6, 62), 0.5f, 0.7f, 0, 0, 0, Color.White);
            shapeAll[59] = new Triangle(new Vertex(-34, -6, 68),  new Vertex(-28, -2, 72),   new Vertex(-34, -6, 62), 0.5f, 0.7f, 0, 0, 0, Color.White);
            shapeAll[60] = new Triangle(new Vertex(-28, -16, 58), new Vertex(-28, -16, 72),  new Vertex(-34, -12, 62), 0.5f, 0.7f, 0, 0, 0, Color.White);
            shapeAll[61] = new Triangle(new Vertex(-28, -16, 72), new Vertex(-34, -12, 68),  new Vertex(-34, -12, 62), 0.5f, 0.7f, 0, 0, 0, Color.White);
            // Indices 62 and 63 close the taper with its flat x=-34 back face.
            shapeAll[62] = new Triangle(new Vertex(-34, -6, 62),  new Vertex(-34, -12, 62),  new Vertex(-34, -12, 68), 0.5f, 0.7f, 0, 0, 0, Color.White);
            shapeAll[63] = new Triangle(new Vertex(-34, -6, 68),  new Vertex(-34, -6, 62),   new Vertex(-34, -12, 68), 0.5f, 0.7f, 0, 0, 0, Color.White);

            // İçerideki ilk mavi kutunun önündeki ince kutuyu oluşturuyoruz -20,60,70 ön
            shapeAll[64] = new Triangle(new Vertex(-14, -19.5f, 70), new Vertex(-14, -19.5f, 60), new Vertex(-18, -19, 60), 0.5f, 0.7f, 0, 0, 0, Color.White);
            // Indices 64..73 form a wedge over x -18..-14, z 60..70, standing on the slab top
            // y=-20; its top slopes from y=-19.5 at x=-14 to y=-19 at x=-18, so the x=-14 side is
            // 0.5 high and the x=-18 side 1 high.
            shapeAll[65] = new Triangle(new Vertex(-18, -19, 70),   new Vertex(-14, -19.5f, 70), new Vertex(-18, -19, 60), 0.5f, 0.7f, 0, 0, 0, Color.White);
            shapeAll[66] = new Triangle(new Vertex(-14, -19.5f, 60), new Vertex(-14, -20, 60),   new Vertex(-18, -20, 60), 0.5f, 0.7f, 0, 0, 0, Color.White);
            shapeAll[67] = new Triangle(new Vertex(-18, -19, 60),   new Vertex(-14, -19.5f, 60), new Vertex(-18, -20, 60), 0.5f, 0.7f, 0, 0, 0, Color.White);
            shapeAll[68] = new Triangle(new Vertex(-14, -20, 70),   new Vertex(-14, -19.5f, 70), new Vertex(-18, -20, 70), 0.5f, 0.7f, 0, 0, 0, Color.White);
            shapeAll[69] = new Triangle(new Vertex(-14, -19.5f, 70), new Vertex(-18, -19, 70),   new Vertex(-18, -20, 70), 0.5f, 0.7f, 0, 0, 0, Color.White);
            shapeAll[70] = new Triangle(new Vertex(-14, -19.5f, 70), new Vertex(-14, -20, 70),   new Vertex(-14, -20, 60), 0.5f, 0.7f, 0, 0, 0, Color.White);
            shapeAll[71] = new Triangle(new Vertex(-14, -19.5f, 60), new Vertex(-14, -19.5f, 70), new Vertex(-14, -20, 60), 0.5f, 0.7f, 0, 0, 0, Color.White);
            shapeAll[72] = new Triangle(new Vertex(-18, -20, 70),   new Vertex(-18, -19, 70),   new Vertex(-18, -20, 60), 0.5f, 0.7f, 0, 0, 0, Color.White);
            shapeAll[73] = new Triangle(new Vertex(-18, -19, 70),   new Vertex(-18, -19, 60),   new Vertex(-18, -20, 60), 0.5f, 0.7f, 0, 0, 0, Color.White);
                      
            // İçerideki büyük bir ve iki ince kutudan oluşan cisimi oluşturuyoruz -25,80,75 arka
            shapeAll[74] = new Triangle(new Vertex(-15, -6, 80), new Vertex(-15, -6, 75), new Vertex(-30, -6, 75), 0.5f, 0.7f, 0, 0, 0, Color.White);
            // Indices 74..83 form a block x -30..-15, y -20..-6, z 75..80 with top, both z faces
            // and both x sides but no y=-20 face, the level of the slab top it stands on.
            shapeAll[75] = new Triangle(new Vertex(-30, -6, 80), new Vertex(-15, -6, 80), new Vertex(-30, -6, 75), 0.5f, 0.7f, 0, 0, 0, Color.White);
            shapeAll[76] = new Triangle(new Vertex(-15, -6, 75), new Vertex(-15, -20, 75), new Vertex(-30, -20, 75), 0.5f, 0.7f, 0, 0, 0, Color.White);
            shapeAll[77] = new Triangle(new Vertex(-30, -6, 75), new Vertex(-15, -6, 75),  new Vertex(-30, -20, 75), 0.5f, 0.7f, 0, 0, 0, Color.White);
            shapeAll[78] = new Triangle(new Vertex(-15, -20, 80), new Vertex(-15, -6, 80),  new Vertex(-30, -20, 80), 0.5f, 0.7f, 0, 0, 0, Color.White);
            shapeAll[79] = new Triangle(new Vertex(-15, -6, 80),  new Vertex(-30, -6, 80),  new Vertex(-30, -20, 80), 0.5f, 0.7f, 0, 0, 0, Color.White);
            shapeAll[80] = new Triangle(new Vertex(-15, -6, 80),  new Vertex(-15, -20, 80), new Vertex(-15, -20, 75), 0.5f, 0.7f, 0, 0, 0, Color.White);
            shapeAll[81] = new Triangle(new Vertex(-15, -6, 75),  new Vertex(-15, -6, 80),  new Vertex(-15, -20, 75), 0.5f, 0.7f, 0, 0, 0, Color.White);
            shapeAll[82] = new Triangle(new Vertex(-30, -20, 80), new Vertex(-30, -6, 80),  new Vertex(-30, -20, 75), 0.5f, 0.7f, 0, 0, 0, Color.White);
            shapeAll[83] = new Triangle(new Vertex(-30, -6, 80),  new Vertex(-30, -6, 75),  new Vertex(-30, -20, 75), 0.5f, 0.7f, 0, 0, 0, Color.White);
            // -25,70,67 arka
            shapeAll[84] = new Triangle(new Vertex(-25, -16, 67), new Vertex(-25, -16, 63), new Vertex(-28, -16, 63), 0.5f, 0.7f, 0, 0, 0, Color.White);
            // Indices 84..93 form a 3x4x4 block, x -28..-25, y -20..-16, z 63..67, whose top at
            // y=-16 meets the lower edge of the framed object built from index 36 on.
            shapeAll[85] = new Triangle(new Vertex(-28, -16, 67), new Vertex(-25, -16, 67), new Vertex(-28, -16, 63), 0.5f, 0.7f, 0, 0, 0, Color.White);
            shapeAll[86] = new Triangle(new Vertex(-25, -16, 63), new Vertex(-25, -20, 63), new Vertex(-28, -20, 63), 0.5f, 0.7f, 0, 0, 0, Color.White);
            shapeAll[87] = new Triangle(new Vertex(-28, -16, 63), new Vertex(-25, -16, 63), new Vertex(-28, -20, 63), 0.5f, 0.7f, 0, 0, 0, Color.White);
            shapeAll[88] = new Triangle(new Vertex(-25, -20, 67), new Vertex(-25, -16, 67), new Vertex(-28, -20, 67), 0.5f, 0.7f, 0, 0, 0, Color.White);
            shapeAll[89] = new Triangle(new Vertex(-25, -16, 67), new Vertex(-28, -16, 67), new Vertex(-28, -20, 67), 0.5f, 0.7f, 0, 0, 0, Color.White);
            shapeAll[90] = new Triangle(new Vertex(-25, -16, 67), new Vertex(-25, -20, 67), new Vertex(-25, -20, 63), 0.5f, 0.7f, 0, 0, 0, Color.White);
            shapeAll[91] = new Triangle(new Vertex(-25, -16, 63), new Vertex(-25, -16, 67), new Vertex(-25, -20, 63), 0.5f, 0.7f, 0, 0, 0, Color.White);
            shapeAll[92] = new Triangle(new Vertex(-28, -20, 67), new Vertex(-28, -16, 67), new Vertex(-28, -20, 63), 0.5f, 0.7f, 0, 0, 0, Color.White);
            shapeAll[93] = new Triangle(new Vertex(-28, -16, 67), new Vertex(-28, -16, 63), new Vertex(-28, -20, 63), 0.5f, 0.7f, 0, 0, 0, Color.White);

            // -25,70,65 arka oluşturuyoruz
            shapeAll[94] = new Triangle(new Vertex(-25, -19, 67), new Vertex(-23, -20, 67), new Vertex(-25, -19, 63), 0.5f, 0.7f, 0, 0, 0, Color.White);
            // Indices 94..105 form a sloped skirt around that block's base, dropping from y=-19 at
            // the block's edges to y=-20 two units out (x to -23 and -30, z to 61 and 69); 94..101
            // are the four sides and 102..105 fill the corners.
            shapeAll[95] = new Triangle(new Vertex(-23, -20, 67), new Vertex(-23, -20, 63), new Vertex(-25, -19, 63), 0.5f, 0.7f, 0, 0, 0, Color.White);
            shapeAll[96] = new Triangle(new Vertex(-30, -20, 67), new Vertex(-28, -19, 67), new Vertex(-28, -19, 63), 0.5f, 0.7f, 0, 0, 0, Color.White);
            shapeAll[97] = new Triangle(new Vertex(-30, -20, 63), new Vertex(-30, -20, 67), new Vertex(-28, -19, 63), 0.5f, 0.7f, 0, 0, 0, Color.White);
            shapeAll[98] = new Triangle(new Vertex(-25, -19, 63), new Vertex(-25, -20, 61), new Vertex(-28, -20, 61), 0.5f, 0.7f, 0, 0, 0, Color.White);
            shapeAll[99] = new Triangle(new Vertex(-28, -19, 63), new Vertex(-25, -19, 63), new Vertex(-28, -20, 61), 0.5f, 0.7f, 0, 0, 0, Color.White);
            shapeAll[100] = new Triangle(new Vertex(-25, -20, 69), new Vertex(-25, -19, 67), new Vertex(-28, -20, 69), 0.5f, 0.7f, 0, 0, 0, Color.White);
            shapeAll[101] = new Triangle(new Vertex(-25, -19, 67), new Vertex(-28, -19, 67), new Vertex(-28, -20, 69), 0.5f, 0.7f, 0, 0, 0, Color.White);
            shapeAll[102] = new Triangle(new Vertex(-25, -19, 63), new Vertex(-23, -20, 63), new Vertex(-25, -20, 61), 0.5f, 0.7f, 0, 0, 0, Color.White);
            shapeAll[103] = new Triangle(new Vertex(-25, -19, 67), new Vertex(-25, -20, 69), new Vertex(-23, -20, 67), 0.5f, 0.7f, 0, 0, 0, Color.White);
            shapeAll[104] = new Triangle(new Vertex(-28, -19, 63), new Vertex(-28, -20, 61), new Vertex(-30, -20, 63), 0.5f, 0.7f, 0, 0, 0, Color.White);
            shapeAll[105] = new Triangle(new Vertex(-28, -19, 67), new Vertex(-30, -20, 67), new Vertex(-28, -20, 69), 0.5f, 0.7f, 0, 0, 0, Color.White);
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Other components are released only on an explicit Dispose; on the finalizer path
			// disposing is false and they are left alone.
			if( disposing )
			{
				// components stays null because InitializeComponent never assigns it, so this
				// check keeps Dispose from throwing.
				if(components != null)
				{
					components.Dispose();
				}
			}
			// Runs on both paths so the Form itself releases its window handle and child controls.
			base.Dispose( disposing );
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.surfacePictureBox = new System.Windows.Forms.PictureBox();
            this.renderButton = new System.Windows.Forms.Button();
            this.sureTextBox = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.surfacePictureBox)).BeginInit();
            this.SuspendLayout();
            this.surfacePictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.surfacePictureBox.Location = new System.Drawing.Point(8, 8);
            this.surfacePictureBox.Name = "surfacePictureBox";
            this.surfacePictureBox.Size = new System.Drawing.Size(640, 480);
            this.surfacePictureBox.TabIndex = 0;
            this.surfacePictureBox.TabStop = false;
            this.renderButton.Location = new System.Drawing.Point(108, 506);
            this.renderButton.Name = "renderButton";
            this.renderButton.Size = new System.Drawing.Size(75, 30);
            this.renderButton.TabIndex = 1;
            this.renderButton.Text = "Render";
            this.renderButton.UseVisualStyleBackColor = true;
            this.renderButton.Click += new System.EventHandler(this.renderButton_Click);
            this.sureTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.sureTextBox.Location = new System.Drawing.Point(446, 508);
            this.sureTextBox.Name = "sureTextBox";
            this.sureTextBox.Size = new System.Drawing.Size(67, 23);
            this.sureTextBox.TabIndex = 2;
            this.sureTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(289, 511);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(142, 17);
            this.label1.TabIndex = 3;
            this.label1.Text = "Rendering Time (sn.)";
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 16);
            this.ClientSize = new System.Drawing.Size(658, 548);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.sureTextBox);
            this.Controls.Add(this.renderButton);
            this.Controls.Add(this.surfacePictureBox);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.MaximizeBox = false;
            this.Name = "FormRay";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Ray Tracing (Jan Novak-2011)";
            ((System.ComponentModel.ISupportInitialize)(this.surfacePictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
		
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		public static void Main(string[] args)
		{
			// Blocks on the message loop until the window closes; STAThread above is required by
			// Windows Forms for this thread.
			Application.Run(new FormRay());
		}
        /// <summary>
        /// Runs on the UI thread and waits for GenerateRays to return before it measures time,
        /// shows it and saves the file, so all three reflect the finished image.
        /// </summary>
        private void renderButton_Click(object sender, EventArgs e)
        {
            // Image oluşturuyoruz ve target'ı ona belirliyoruz.
            Bitmap b = new Bitmap(640, 480);
            // Releases the previous render's bitmap before it is replaced; on the first click
            // Image is still null and nothing is disposed.
            if (surfacePictureBox.Image != null) surfacePictureBox.Image.Dispose();
            // The bitmap is shown before rendering, and the same PictureBox is passed to
            // GenerateRays together with it.
            surfacePictureBox.Image = b;
            // Wall-clock time, so the measured span covers tracer construction and the whole
            // GenerateRays call.
            DateTime t1 = System.DateTime.Now;             // Başlangıç zamanı alınıyor.

            // A new tracer is built on every click from the current field values, so edits to
            // light, shapeAll or camera between clicks take effect.
            RayTracer r = new RayTracer(light, shapeAll, camera); // Initialize the raytracer
            r.GenerateRays(camera, b, surfacePictureBox);  // CMeraPosition'a başla ve image'i boya

            // Read right after GenerateRays returns, so the file save below is not included in the
            // time.
            DateTime t2 = System.DateTime.Now;             // Bitiş Zamanı alınıyor
            TimeSpan duration = t2 - t1;                   // Başlangıç ve Bitiş zamanları arasındaki zaman İŞLEM HIZI

            // Multiplying by 100, rounding and dividing keeps two decimals: 3.14159 s gives
            // 314.159, rounded to 314, shown as 3.14; String.Format uses the current culture's
            // decimal separator.
            sureTextBox.Text = String.Format("{0}", Math.Round(100 * duration.TotalSeconds) / 100);  // rendering time
            // Alignment fields pad with spaces, not zeros: month 3 becomes " 3" and minute 5
            // becomes " 5", so the name holds spaces wherever a part has one digit.
            string fileNameFormat = "{0,4}{1,2}{2,2}-{3,2}{4,2}{5,2}.Bmp";
            // The six parts read the clock after the render, so the name records when the image
            // was saved rather than when rendering began.
            string fileName = String.Format(fileNameFormat, System.DateTime.Now.Year, System.DateTime.Now.Month, System.DateTime.Now.Day,
                                                       System.DateTime.Now.Hour, System.DateTime.Now.Minute, System.DateTime.Now.Second);
            // The name has no directory, so the file goes to the process's current working
            // directory.
            b.Save(fileName, System.Drawing.Imaging.ImageFormat.Bmp);
        }
	}
}
