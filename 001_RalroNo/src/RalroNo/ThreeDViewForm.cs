/*
 * Loads two lens meshes from OBJ files, sets them side by side along X with a fixed gap, and
 * paints them as a turned, orthographic, flat-shaded view. The constructor fills the model list
 * once. Every paint turns all vertices by the current yaw and pitch, drops faces turned away,
 * shades the rest against one fixed light and draws them farthest first. Drags, wheel steps and
 * resizes only change the angles or zoom and invalidate the picture box.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace RalroNo
{
    /// <summary>
    /// The calculated lenses in 3D: the models the lens calculation left in Data/html/models (LENS-R.OBJ and
    /// LENS-L.OBJ, in mm) drawn side by side as seen from the front, flat shaded, turned by dragging and zoomed by the
    /// mouse wheel.
    /// </summary>
    public partial class ThreeDViewForm : Form
    {
        /// <summary>
        /// Distance between the two lenses, in mm.
        /// </summary>
        private const double Gap = 18;

        /// <summary>
        /// The placed models in drawing order; empty when neither file loads, which the paint
        /// handler reports as text.
        /// </summary>
        private readonly List<Model> models = new List<Model>();
        /// <summary>
        /// View angles in degrees: yaw turns about the vertical axis, pitch tilts about the
        /// horizontal one and is kept within -90..90 by the drag handler.
        /// </summary>
        private double yaw = -25;
        private double pitch = 20;
        /// <summary>
        /// Multiplier on the fitted scale, kept within 0.3..5 by the wheel handler.
        /// </summary>
        private double zoom = 1;
        /// <summary>
        /// Mouse position at the last drag step; each move turns by the distance from here, then
        /// moves it along.
        /// </summary>
        private Point dragStart;

        public ThreeDViewForm()
        {
            InitializeComponent();
            var folder = Path.Combine(MyApp.AppFolder, "Data", "html", "models");
            // The right lens is on the left as seen from the front.
            var right = Model.Load(Path.Combine(folder, "LENS-R.OBJ"));
            var left = Model.Load(Path.Combine(folder, "LENS-L.OBJ"));
            // The lenses are shifted so that their inner edges sit Gap apart about X = 0. For
            // example, a right lens with MaxX 30 moves by -39 to end at -9, and a left lens with
            // MinX -30 moves by +39 to start at +9. A missing or faceless file leaves that lens
            // out.
            if (right != null)
                models.Add(right.Moved(-(right.MaxX + Gap / 2)));
            if (left != null)
                models.Add(left.Moved(-left.MinX + Gap / 2));
        }

        private void ViewPictureBox_Paint(object sender, PaintEventArgs e)
        {
            var g = e.Graphics;
            if (models.Count == 0)
            {
                TextRenderer.DrawText(g, "No lens model: calculate the lenses first.", Font, viewPictureBox.ClientRectangle, Color.White, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                return;
            }
            g.SmoothingMode = SmoothingMode.AntiAlias;
            // The fit uses the unturned extents, so the scale stays put while the view turns, and
            // 0.8 leaves a margin. For lenses 120 mm wide and 50 mm high in a 900 by 552 box, the
            // scale is 0.8 × min(7.5, 11.04) = 6 pixels per mm at zoom 1.
            double width = models.Max(m => m.MaxX) - models.Min(m => m.MinX);
            double height = models.Max(m => m.MaxY) - models.Min(m => m.MinY);
            double scale = zoom * 0.8 * Math.Min(viewPictureBox.Width / width, viewPictureBox.Height / height);
            double cy = Math.Cos(yaw * Math.PI / 180), sy = Math.Sin(yaw * Math.PI / 180);
            double cp = Math.Cos(pitch * Math.PI / 180), sp = Math.Sin(pitch * Math.PI / 180);
            var light = Normalize(0.3, 0.5, 1);

            // Faces turned to the viewer, drawn from the farthest.
            var faces = new List<Tuple<double, PointF[], Color>>();
            foreach (var model in models)
            {
                // Turns each vertex about Y by yaw, then about X by pitch; the third element is
                // depth, larger toward the viewer.
                var view = model.Vertices.Select(v =>
                {
                    double x = v[0] * cy + v[2] * sy, z = -v[0] * sy + v[2] * cy;
                    return new[] { x, v[1] * cp - z * sp, v[1] * sp + z * cp };
                }).ToArray();
                foreach (var face in model.Faces)
                {
                    var a = view[face[0]];
                    var b = view[face[1]];
                    var c = view[face[2]];
                    // Cross product of two edges from the first vertex, so only the first three
                    // vertices count. A degenerate face normalizes to zero and is dropped by the
                    // next test.
                    var normal = Normalize((b[1] - a[1]) * (c[2] - a[2]) - (b[2] - a[2]) * (c[1] - a[1]),
                        (b[2] - a[2]) * (c[0] - a[0]) - (b[0] - a[0]) * (c[2] - a[2]),
                        (b[0] - a[0]) * (c[1] - a[1]) - (b[1] - a[1]) * (c[0] - a[0]));
                    // Back-face culling: with y up, a face wound counter-clockwise as seen points
                    // toward +z and is kept.
                    if (normal[2] <= 0)
                        continue;
                    // Lambert shading over an ambient floor of 0.35. A face looking straight at
                    // the viewer has dot 0.864 with the light, giving shade 0.912 and colour (109,
                    // 159, 209).
                    double shade = 0.35 + 0.65 * Math.Max(0, normal[0] * light[0] + normal[1] * light[1] + normal[2] * light[2]);
                    // Orthographic projection: depth is dropped, the origin goes to the box
                    // centre, and y is flipped because screen y grows downward.
                    var points = face.Select(i => new PointF((float)(viewPictureBox.Width / 2 + view[i][0] * scale), (float)(viewPictureBox.Height / 2 - view[i][1] * scale))).ToArray();
                    faces.Add(Tuple.Create(face.Average(i => view[i][2]), points, Color.FromArgb((int)(120 * shade), (int)(175 * shade), (int)(230 * shade))));
                }
            }
            using (var pen = new Pen(Color.FromArgb(35, 20, 30, 40)))
            {
                // Ascending mean depth puts the farthest faces first, so nearer ones are painted
                // over them without a depth buffer.
                foreach (var face in faces.OrderBy(f => f.Item1))
                {
                    using (var brush = new SolidBrush(face.Item3))
                        g.FillPolygon(brush, face.Item2);
                    g.DrawPolygon(pen, face.Item2);
                }
            }
        }

        private void ViewPictureBox_MouseDown(object sender, MouseEventArgs e)
        {
            dragStart = e.Location;
        }

        private void ViewPictureBox_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
                return;
            // Half a degree per pixel, so dragging 20 pixels right adds 10 degrees of yaw.
            yaw += (e.X - dragStart.X) * 0.5;
            pitch = Math.Max(-90, Math.Min(90, pitch + (e.Y - dragStart.Y) * 0.5));
            dragStart = e.Location;
            viewPictureBox.Invalidate();
        }

        /// <summary>
        /// The form keeps the focus (its button takes none), so the wheel comes to it.
        /// </summary>
        private void Form_MouseWheel(object sender, MouseEventArgs e)
        {
            // Each wheel event scales zoom by 1.15 whatever Delta's size. From 1, eleven steps in
            // reach about 4.65, and the twelfth is held at 5.
            zoom = Math.Max(0.3, Math.Min(5, zoom * (e.Delta > 0 ? 1.15 : 1 / 1.15)));
            viewPictureBox.Invalidate();
        }

        private void ViewPictureBox_Resize(object sender, EventArgs e)
        {
            // The fitted scale and centre depend on the box size.
            viewPictureBox.Invalidate();
        }

        private static double[] Normalize(double x, double y, double z)
        {
            double length = Math.Sqrt(x * x + y * y + z * z);
            // A zero-length input gives the zero vector instead of dividing by zero.
            return length > 0 ? new[] { x / length, y / length, z / length } : new double[3];
        }

        /// <summary>
        /// The vertices ("v x y z") and faces ("f a b c ...", 1-based, "a/t/n" forms allowed) of an OBJ file.
        /// </summary>
        private sealed class Model
        {
            public List<double[]> Vertices { get; } = new List<double[]>();
            public List<int[]> Faces { get; } = new List<int[]>();
            /// <summary>
            /// Recomputed by a full vertex scan on every read.
            /// </summary>
            public double MinX => Vertices.Min(v => v[0]);
            public double MaxX => Vertices.Max(v => v[0]);
            public double MinY => Vertices.Min(v => v[1]);
            public double MaxY => Vertices.Max(v => v[1]);

            /// <summary>
            /// Null when the file is missing or holds no face.
            /// </summary>
            public static Model Load(string fileName)
            {
                // Reads "v" lines and "f" lines, and each needs three fields after the keyword, so
                // every face has the three vertices the normal needs. Extra coordinates, texture
                // and normal indices, and other records are ignored. A number that does not parse
                // throws out of Load.
                if (!File.Exists(fileName))
                    return null;
                var model = new Model();
                foreach (var line in File.ReadAllLines(fileName))
                {
                    var parts = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                    if (parts.Length >= 4 && parts[0] == "v")
                        model.Vertices.Add(parts.Skip(1).Take(3).Select(p => double.Parse(p, CultureInfo.InvariantCulture)).ToArray());
                    else if (parts.Length >= 4 && parts[0] == "f")
                        model.Faces.Add(parts.Skip(1).Select(p => int.Parse(p.Split('/')[0], CultureInfo.InvariantCulture) - 1).ToArray());
                }
                return model.Faces.Count > 0 ? model : null;
            }

            /// <summary>
            /// The copy gets new vertex arrays, while the face index arrays are shared with this
            /// model.
            /// </summary>
            public Model Moved(double dx)
            {
                var model = new Model();
                model.Vertices.AddRange(Vertices.Select(v => new[] { v[0] + dx, v[1], v[2] }));
                model.Faces.AddRange(Faces);
                return model;
            }
        }
    }
}
