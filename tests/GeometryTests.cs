/*
 * Checks the geometry helpers on Module1 that set bound box, cylinder and sphere sizes and that
 * copy boxes, spheres and geotags into newly allocated storage, which the test frees with
 * Module1.delete.
 */
using Tls;
using Xunit;

public unsafe class GeometryTests
{
    [Fact]
    public void BoundShapesTakeTheirSizesAndCornersAndCloneIntoNewStorage()
    {
        GeomBoundBox box = default(GeomBoundBox);
        Pnt3Dbl min = new Pnt3Dbl { X = 1, Y = 2, Z = 3 }, max = new Pnt3Dbl { X = 5, Y = 6, Z = 7 };
        Module1.SetBoundBoxCorners(&box, &min, &max);
        Assert.Equal(5, box.Box.Max.X);
        Module1.SetBoundBoxSize(&box, 2, 2, 2);
        // SetBoundBoxSize keeps the centre (3,4,5) of the corners (1,2,3)–(5,6,7) and spans 2 on
        // each axis, giving min (2,3,4) and max (4,5,6).
        Assert.Equal(new[] { 2.0, 3.0, 4.0, 4.0, 5.0, 6.0 }, new[] { box.Box.Min.X, box.Box.Min.Y, box.Box.Min.Z, box.Box.Max.X, box.Box.Max.Y, box.Box.Max.Z });
        Assert.True(Module1.IsBoundBoxValid(&box));

        GeomBoundBox* boxCopy = (GeomBoundBox*)Module1.CloneBoundBox(&box);
        // The copy must be a separate object that still holds the resized values, such as max z of
        // 6.
        Assert.True(boxCopy != &box);
        Assert.Equal(6, boxCopy->Box.Max.Z);
        Module1.delete(boxCopy);

        GeomBoundCylinder cylinder = default(GeomBoundCylinder);
        Module1.SetBoundCylinderSize(&cylinder, 0.5, 3);
        Assert.Equal(0.5, cylinder.Cylinder.Radius);
        Assert.Equal(3, cylinder.Cylinder.Height);
        Assert.True(Module1.IsBoundCylinderValid(&cylinder));
        // A null sphere counts as valid.
        Assert.True(Module1.IsBoundSphereValid(null));

        GeomSphere sphere = new GeomSphere { Radius = 4 };
        GeomSphere* sphereCopy = (GeomSphere*)Module1.CloneSphere(&sphere);
        Assert.Equal(4, sphereCopy->Radius);
        Module1.delete(sphereCopy);

        Tls.Tool.Geotag tag = new Tls.Tool.Geotag { Position = min };
        Tls.Tool.Geotag* tagCopy = Module1.CloneGeotag(&tag);
        Assert.True(tagCopy != &tag);
        // Position was taken from min, so y is 2 in the clone.
        Assert.Equal(2, tagCopy->Position.Y);
        Module1.delete(tagCopy);
    }
}
