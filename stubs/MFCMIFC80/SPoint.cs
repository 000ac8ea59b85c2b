// Stand-in for the CAD host's own mixed-mode assembly MFCMIFC80, which is not here:
// only the polyline vertex that the add-on parts use.
namespace MFCMIFC80
{
    /// <summary>
    /// A polyline vertex: position and the bulge of the segment that starts here.
    /// </summary>
    public class SPoint
    {
        public double x;
        public double y;
        public double bulge;

        public SPoint(double x, double y, double bulge)
        {
            this.x = x;
            this.y = y;
            this.bulge = bulge;
        }
    }
}
