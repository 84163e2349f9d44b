using System;
using System.IO;
using System.Linq;
using ESA0042;
using Xunit;

namespace Tests.Area
{
    // Blank 20 mm thick (material at Z <= 10), tool T1 6 mm, 3 pixels per mm. A straight stroke of
    // length L covers L * 6 mm²; the painted count may differ by one pixel along the outline.
    public class AreaCalcTests : IDisposable
    {
        private const float Blank = 20f, Tool = 6f;
        private const int Scale = 3;
        private readonly string m_strDir = Path.Combine(Path.GetTempPath(), "area-" + Guid.NewGuid().ToString("N"));

        public AreaCalcTests() { Directory.CreateDirectory(m_strDir); }

        public void Dispose() { try { Directory.Delete(m_strDir, true); } catch (IOException) { } }

        private AreaCalc Calc(params string[] lines)
        {
            string strFile = Path.Combine(m_strDir, Guid.NewGuid().ToString("N") + ".nc");
            File.WriteAllLines(strFile, lines);
            return new AreaCalc(strFile, Blank, Tool, Scale);
        }

        private static void AssertStrokes(int nArea, params float[] afLength)
        {
            float fExpected = afLength.Sum() * Tool;
            float fTolerance = afLength.Sum(l => 2 * (l + Tool)) / Scale;
            Assert.InRange(nArea, fExpected - fTolerance, fExpected + fTolerance);
        }

        [Fact]
        public void StraightCutThroughMaterialGivesStrokeArea()
        {
            AreaCalc calc = Calc("%", "O1000 (SLOT)", "T1 M6", "G90 G0 X0 Y0 Z50", "G1 Z5 F300", "G1 X50", "G0 Z50", "G28", "M30", "%");

            AssertStrokes(calc.GetArea(), 50);
            Assert.Equal(1, calc.NumberOfMaterialAreas);
            Assert.Equal((50 + 2 * 6) * Scale, calc.BitmapArea.Width);
            Assert.Equal(2 * 6 * Scale, calc.BitmapArea.Height);
        }

        [Fact]
        public void MovesAboveMaterialAndAfterG28AddNothing()
        {
            AreaCalc calc = Calc("T1", "G0 X0 Y0 Z50",
                "G1 Z10.5", "X90 Y40", "X0",           // just above the material top
                "G0 X0 Y0", "G1 Z10", "X30",            // at the material top: counted
                "G28 Z0", "G1 X80 Y-20", "G0 Z50");     // G28 lifts the tool whatever Z says

            AssertStrokes(calc.GetArea(), 30);
            Assert.Equal(1, calc.NumberOfMaterialAreas);
            Assert.Equal((30 + 2 * 6) * Scale, calc.BitmapArea.Width);
        }

        [Fact]
        public void OtherToolIsSkippedUntilNextToolChange()
        {
            // T2's lines are not read at all, so T1 goes on from where it left the material.
            AreaCalc calc = Calc("T1", "G0 X0 Y0 Z50", "G1 Z5", "X20", "G0 Z50",
                "T2", "G0 X100 Y100", "G1 Z0", "X150", "G0 Z50",
                "T1", "G1 Z5", "X40", "G0 Z50");

            AssertStrokes(calc.GetArea(), 20, 20);
            Assert.Equal(2, calc.NumberOfMaterialAreas);
            Assert.Equal((40 + 2 * 6) * Scale, calc.BitmapArea.Width);
        }

        [Fact]
        public void RelativeMovesAddToThePosition()
        {
            AreaCalc calc = Calc("T1", "G90 G0 X0 Y0 Z50", "G91 G1 Z-45", "X10", "X10", "X10", "X10", "Z45", "X10");

            AssertStrokes(calc.GetArea(), 40);
            Assert.Equal(1, calc.NumberOfMaterialAreas);
            Assert.Equal((40 + 2 * 6) * Scale, calc.BitmapArea.Width);
        }

        private AreaCalc AngleSteps(int nSteps)
        {
            var lines = new[] { "T1", "G0 X0 Y0 Z50 A0" }.ToList();
            for (int i = 1; i <= nSteps; i++)
                lines.Add("G1 X" + i + " A" + i);
            lines.Add("G1 X40");
            return Calc(lines.ToArray());
        }

        [Fact]
        public void AngleRules()
        {
            // A cut in the material at another angle than the first one is not counted.
            AreaCalc tilted = Calc("T1", "G0 X0 Y0 Z50 A0 B0", "G0 B15", "G1 Z5", "X20", "G0 Z50");
            Assert.Equal(0, tilted.GetArea());
            Assert.Equal(0, tilted.NumberOfMaterialAreas);

            // Ten consecutive angle steps above the material still add nothing.
            AreaCalc ten = AngleSteps(11);
            Assert.Equal(0, ten.GetArea());
            Assert.Equal(0, ten.NumberOfMaterialAreas);

            // The eleventh switches on drilling mode: from there every T1 line counts, whatever Z.
            AreaCalc drilling = AngleSteps(12);
            AssertStrokes(drilling.GetArea(), 40 - 12);
            Assert.Equal(1, drilling.NumberOfMaterialAreas);
        }

        [Fact]
        public void MalformedNumberNamesTheLine()
        {
            AreaCalc calc = Calc("T1", "G0 X0 Y0 Z50", "G1 Z5", "X1.2.3", "G0 Z50");

            Exception ex = Assert.Throws<Exception>(() => calc.GetArea());
            Assert.StartsWith("NC-File Area Calculation - Error parsing line 4 | Content <X1.2.3>", ex.Message);
            Assert.IsType<FormatException>(ex.InnerException);
        }
    }
}
