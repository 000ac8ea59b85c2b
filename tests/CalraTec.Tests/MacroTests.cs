using System;
using System.Linq;
using System.Xml.XPath;
using MFCMIFC80;
using Xunit;

public class MacroTests
{
    static double[][] Cut(double length, params SPoint[] points)
    {
        using (var macro = new MacroScriptsExtension(points))
            return macro.GetCuttingElementIterator(length).Cast<XPathNavigator>()
                .Select(v => new[] { "x", "y", "bulge" }.Select(a => Math.Round(double.Parse(v.GetAttribute(a, "")), 6)).ToArray())
                .ToArray();
    }

    [Fact]
    public void CutEndsAtThePointAtTheLengthAlongTheArc()
    {
        // A straight segment of length 1, then an arc of 253.7 degrees (bulge 2) with radius 1.25
        // and length 5 * atan(2); half way along the arc lies its midpoint (0, 2).
        var vertices = Cut(1 + 2.5 * Math.Atan(2), new SPoint(2, 0, 0), new SPoint(1, 0, 2), new SPoint(-1, 0, 0));
        Assert.Equal(new[] { new[] { 2.0, 0, 0 }, new[] { 1, 0, Math.Round(Math.Tan(Math.Atan(2) / 2), 6) }, new[] { 0.0, 2, 0 } }, vertices);
    }

    [Fact]
    public void CutPastTheEndKeepsTheWholePolylineAndZeroGivesNothing()
    {
        var points = new[] { new SPoint(0, 0, 0), new SPoint(0, 0, 0), new SPoint(10, 0, 0) };
        // The repeated vertex is a zero-length segment and gives no node.
        Assert.Equal(new[] { new[] { 0.0, 0, 0 }, new[] { 10.0, 0, 0 } }, Cut(100, points));
        Assert.Empty(Cut(0, points));
    }

    [Fact]
    public void CutKeepsTheEndOfTheLastSegmentUsed()
    {
        // The length ends exactly at the inner vertex; a repeated last vertex is a zero-length last segment.
        Assert.Equal(new[] { new[] { 0.0, 0, 0 }, new[] { 10.0, 0, 0 } }, Cut(10, new SPoint(0, 0, 0), new SPoint(10, 0, 0), new SPoint(10, 10, 0)));
        Assert.Equal(new[] { new[] { 0.0, 0, 0 }, new[] { 10.0, 0, 0 } }, Cut(100, new SPoint(0, 0, 0), new SPoint(10, 0, 0), new SPoint(10, 0, 0)));
    }

    [Theory]
    [InlineData(0, 0)]
    [InlineData(2, 2)]
    [InlineData(-0.5, -0.5)]
    public void SplitAtHalfGivesTheSegmentsMidpoint(double bulge, double y)
    {
        // From (1, 0) to (-1, 0) the midpoint of an arc lies bulge * half-chord off the chord.
        var p = new MacroScriptsExtension().Split(new SPoint(1, 0, bulge), new SPoint(-1, 0, 0), 0.5);
        Assert.Equal(0, p.x, 9);
        Assert.Equal(y, p.y, 9);
        Assert.Equal(Math.Tan(Math.Atan(bulge) / 2), p.bulge, 9);
    }

    [Theory]
    [InlineData(0, 2)]
    [InlineData(1, Math.PI)]
    [InlineData(-2, 5.535743588970452)]
    public void LengthOfAStraightAndOfAnArcSegment(double bulge, double length)
    {
        Assert.Equal(length, new MacroScriptsExtension().Length(new SPoint(1, 0, bulge), new SPoint(-1, 0, 0)), 9);
    }
}
