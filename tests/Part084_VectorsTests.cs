using System;
using Vectors;
using Xunit;

namespace Spel.Tests
{
    public class Part084_VectorsTests
    {
        [Fact]
        public void ArithmeticProductsAnglesAndRotation()
        {
            var a = new Vector2D(0, 0, 3, 4);
            Assert.Equal(5.0, a.Length, 10);
            Assert.Equal(new Vector2D(4, 6), a + new Vector2D(1, 2));
            Assert.Equal(new Vector2D(6, 8), a * 2);
            Assert.Equal(11.0, a.Dot(new Vector2D(1, 2)), 10);
            a.Length = 10;
            Assert.Equal(new Vector2D(6, 8), a);
            var r = new Vector2D(1, 0).Rotate(Math.PI / 2);
            Assert.Equal(0.0, r.X, 10);
            Assert.Equal(1.0, r.Y, 10);
            Assert.Equal(Math.PI + Math.PI / 4, new Vector2D(-1, -1).AngleToHorizontal(), 10);
            Assert.Equal(Math.PI / 2, new Vector2D(1, 0).AngleBetween(new Vector2D(0, 2)), 10);
            Assert.Equal(0.0, new Vector2D(2, 3).AngleBetween(new Vector2D(4, 6)));
            Assert.Equal(0.0, new Vector2D().AngleBetween(new Vector2D(1, 0)));

            var z = new Vector3D(1, 0, 0).Cross(new Vector3D(0, 1, 0));
            Assert.Equal(new Vector3D(0, 0, 1), z);
            Assert.Equal(Math.PI, new Vector3D(1, 1, 0).AngleBetween(new Vector3D(-2, -2, 0)), 6);
            Assert.Equal(0.0, new Vector3D().AngleBetween(new Vector3D(1, 0, 0)));
            Assert.True(new Vector3D(1, 1, 0).IsParallel(new Vector3D(-2, -2, 0), 1e-6));
            Assert.False(new Vector3D(1, 0, 0).IsParallel(new Vector3D(1, 1, 0), 0.1));
        }

        [Fact]
        public void IsometricProjectionOfEachNorthArrowAgreesIn2DAnd3D()
        {
            double c = Math.Sqrt(3.0) / 2.0;
            var expected = new[]
            {
                Tuple.Create(eNorthArrow.TopLeft, c, 0.5),
                Tuple.Create(eNorthArrow.TopRight, c, -0.5),
                Tuple.Create(eNorthArrow.BottomRight, -c, -0.5),
                Tuple.Create(eNorthArrow.BottomLeft, -c, 0.5),
            };
            foreach (var e in expected)
            {
                var flat = Vector2D.ProjectToIsometric(1, 0, 0, e.Item1);
                var solid = new Vector3D(1, 0, 0).ProjectToIsometric(e.Item1);
                Assert.Equal(e.Item2, flat.X, 10);
                Assert.Equal(e.Item3, flat.Y, 10);
                Assert.Equal(flat, solid);
            }
            Assert.Equal(1.0, Vector2D.ProjectToIsometric(0, 0, 1, eNorthArrow.BottomLeft).Y, 10);
        }
    }
}
