// Stand-in for the maker's geometry library (Evveto.SharedComponents.Libraries.GeometryLibrary):
// only the point that the program passes around.
namespace Evveto.SharedComponents.Libraries.GeometryLibrary
{
    public class Point3D
    {
        public Point3D()
        {
        }

        public Point3D(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public double X { get; set; }

        public double Y { get; set; }

        public double Z { get; set; }

        public double[] ToArray()
        {
            return new[] { X, Y, Z };
        }
    }
}
