/*
 * Treats an array of SPoint vertices as a path whose segments are straight lines or circular arcs,
 * each arc set by the bulge of its start vertex, and writes it out as XML. Length gives the length
 * of one segment, and Split finds the point a given fraction along a segment together with the
 * bulge of the shortened arc. GetCuttingElementIterator combines the two to cut the path at a
 * target length and returns the kept vertices as an XPath iterator. GenerateVertexToXmlDoc instead
 * lays the stored bulges out as a fixed vertical column of Point elements.
 */
using MFCMIFC80;
using System;
using System.Web;
using System.Xml;
using System.Xml.XPath;

public class MacroScriptsExtension : IDisposable
{
    private int _numpoints;
    /// <summary>
    /// Path vertices; the bulge of each one shapes the segment from it to the next, since Length
    /// and Split read p1.bulge.
    /// </summary>
    private SPoint[] _points;

    public MacroScriptsExtension()
    {
        _numpoints = 0;
        _points = null;

        _numpoints = 0;
        _points = null;
    }

    public MacroScriptsExtension(SPoint[] points)
    {
        _numpoints = points.Length;
        // Keeps the caller's array reference, so later changes to that array show here; a null
        // array throws at points.Length.
        _points = points;
    }

    public void GenerateVertexToXmlDoc(XmlDocument xml)
    {
        const double HORIZONTAL_VALUE = -200.0;
        const double VERTICAL_INIT = 0;
        const double VERTICAL_STEP = 30;
        int i, nCount = 0;

        if (_points != null)
        {
            nCount = _numpoints;
        }

        // Each Point is placed at x -200 and y = i*30 and takes the bulge of _points[i-1]; for
        // three points the loop writes y 30 and 60 using the bulges of points 0 and 1.
        for (i = 1; i < nCount; i++)
        {
            var root = xml.CreateElement("Point");
            root.SetAttribute("x", HORIZONTAL_VALUE.ToString());
            root.SetAttribute("y", (VERTICAL_INIT + i * VERTICAL_STEP).ToString());
            root.SetAttribute("bulge", _points[i - 1].bulge.ToString());

            xml.DocumentElement.AppendChild(root);
        }
        {
            // The closing Point always has bulge 0 and uses i as the loop left it, so a Point at y
            // 30 is written even with no points; xml must already have a document element.
            var root = xml.CreateElement("Point");
            root.SetAttribute("x", HORIZONTAL_VALUE.ToString());
            root.SetAttribute("y", (VERTICAL_INIT + i * VERTICAL_STEP).ToString());
            root.SetAttribute("bulge", "0.0");

            xml.DocumentElement.AppendChild(root);
        }
    }

    public double Length(SPoint p1, SPoint p2)
    {
        double dx, dy, bulge, len, angle;

        if ((p1 == null) || (p2 == null))
        {
            return 0.0;	/* Dislayだけ上手くいかないのでエラーを返さないようにして */
        }
    
        dy = p1.y - p2.y;
        dx = p1.x - p2.x;
        len = Math.Sqrt(dx * dx + dy * dy);
        bulge = p1.bulge;

        // Bulge is the tangent of a quarter of the arc's included angle, so below 1e-5 the segment
        // is treated as straight and the chord is returned.
        if (Math.Abs(bulge) < 0.00001)
		    return len;
        // Arc length is r*angle with r = chord/2 / sin(angle/2); for bulge 1 and chord 2 the angle
        // is pi, r is 1 and the result is pi.
        angle = Math.Atan(bulge) * 4;
        return Math.Abs(len * 0.5 * angle / Math.Sin(angle * 0.5)); 
    }


    public SPoint Split(SPoint p1, SPoint p2, double range)
{
	SPoint p = new SPoint(0.0, 0.0, 0);

	if ((p1 == null) || (p2 == null))
		return p;
    double bulge, width, angle, angle1, cx, cy, px, py, r, x_r, y_r, s, c;
    
	bulge = p1.bulge;
	if (Math.Abs(bulge) < 0.00001)
	{
        px = p1.x; 
        p.x = (p2.x - px) * range + px;
        py = p1.y;
        p.y = (p2.y - py) * range + py;	/* Bulgeが0の時はこれだけで求まる */
		p.bulge = 0;
		return p;
	}

	angle = Math.Atan(bulge) * 4;
	py = p1.y;
    double by = p2.y;
    var dy = py - by;
    px = p1.x;
    var px2 = p2.x;
    var dx = px - px2;
    width = Math.Sqrt(dx*dx+dy*dy);
	angle1 = angle * 0.5;
	r = Math.Abs(width * 0.5 / Math.Sin(angle1));
    // Atan(1)*2 is a quarter turn; rotating the chord vector by it, the other way for negative
    // bulge, points from the chord midpoint toward the centre.
    var base_angle = Math.Atan(1.0) * 2.0;

    if (bulge < 0)
    {
        base_angle = -base_angle;
    }
    c = Math.Cos(base_angle);
    s = Math.Sin(base_angle);
    
    p.x = ((px2 - px) * c - (by - py) * s) /* Y axis is reverse */;
	p.y = ((p2.x - p1.x) * s + (p2.y - p1.y) * c);
	x_r = Math.Cos(angle1);
	// The centre lies r*cos(angle/2) from the chord midpoint along that unit perpendicular.
	p.x = (p1.x + p2.x) * 0.5 + p.x / width * r * x_r;
	y_r = (p1.y + p2.y) * 0.5 + p.y / width * r * x_r;
	p.y = y_r;
	cx = p.x;
	cy = p.y;
    // Angle of p1 about the centre; advancing it by angle*range lands on the arc at that fraction
    // of its length.
    var aans = Math.Atan2(p1.y - y_r, p1.x - cx);
    var rad1 = angle * range + aans;
	p.x = Math.Cos(rad1) * r + cx;
	p.y = p.y + Math.Sin(rad1) * r;
	// This bulge is for the sub-arc from p1 to the new point; with bulge 1 and range 0.5 it is
	// tan(pi/8), about 0.414.
	p.bulge = Math.Tan(angle * 0.25 * range);
	return p;
}

/// <summary>
/// Example: segments of 10 and 10 cut at 15 give p0 with its own bulge, then p1 with the bulge of
/// half its arc, then the split point; a length of zero or less, or fewer than two points, gives no
/// vertices.
/// </summary>
public XPathNodeIterator GetCuttingElementIterator(double length)
    {
        var xmlDoc = new XmlDocument();
        XmlElement point;


        var scriptRoot = xmlDoc.CreateElement("ScriptRoot");
        xmlDoc.AppendChild(scriptRoot);
        int count = _numpoints;
        SPoint p;
        if (count > 0)
        {
            double LengthBuf = 0;
            int i = 0;
            while (i < count - 1)
            {
                if (LengthBuf >= length) break;
                var len = Length(_points[i], _points[i + 1]);
                // A segment no longer than 1e-5 adds no start vertex and leaves the running total
                // unchanged.
                if (len > 0.00001)
                {
                    point = xmlDoc.CreateElement("Vertex");
                    point.SetAttribute("x", _points[i].x.ToString());
                    point.SetAttribute("y", _points[i].y.ToString());
                    var lbuf = LengthBuf + len;
                    if (lbuf > length)
                    {
                        // The range is the share of this segment still needed, between 0 and 1.
                        p = Split( _points[i], _points[i + 1], (length - LengthBuf) / len );
                        point.SetAttribute("bulge", p.bulge.ToString());
                        scriptRoot.AppendChild(point);
                        point = xmlDoc.CreateElement("Vertex");
                        point.SetAttribute("x", p.x.ToString());
                        point.SetAttribute("y", p.y.ToString());
                        point.SetAttribute("bulge", 0.0.ToString());
                        scriptRoot.AppendChild(point);
                        break;          
                    }
                    else
                    {
                        point.SetAttribute("bulge", _points[i].bulge.ToString());
                        scriptRoot.AppendChild(point);
                        LengthBuf = lbuf;
                    }
                }
                // Once a segment is added, the end vertex of the last segment, or of the one that
                // reaches the length exactly, is added with bulge 0, even when the last segment
                // has zero length.
                if (LengthBuf > 0 && (i == _numpoints - 2 || LengthBuf >= length))
                {
                    point = xmlDoc.CreateElement("Vertex");
                    point.SetAttribute("x", _points[i + 1].x.ToString());
                    point.SetAttribute("y", _points[i + 1].y.ToString());
                    point.SetAttribute("bulge", 0.0.ToString());
                    scriptRoot.AppendChild(point);
                }
                i++;
            }
        }
        var xpathNavigator = xmlDoc.CreateNavigator();
        var xpathNodeIterator = xpathNavigator.Select("/ScriptRoot/Vertex");
        return xpathNodeIterator;
    }

    protected virtual void Dispose(bool disposing)
    {
        // No resources are held, so there is nothing to release.
        return;
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
