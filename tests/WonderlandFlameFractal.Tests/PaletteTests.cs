/*
 * Checks palette behaviour in two ways: through the main form's handlers, where a random palette
 * follows the Max Color text and the rotation track bar re-reads MainForm.firstPal, and through
 * Palette directly, where Blend, Mapping and the range checks are tried on small palettes.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ColorPalette;
using Xunit;

namespace WonderlandFlameFractal.Tests
{
    /// <summary>
    /// Jobs 4 and 5 through the main window, and the palette's own rules.
    /// </summary>
    public class PaletteTests
    {
        [Fact]
        public void RandomPaletteAndRotationRedrawThePalette()
        {
            TestSupport.UseFreshDatabase();
            using (MainForm form = TestSupport.StartMainForm())
            {
                TestSupport.Get<TextBox>(form, "maxColorTextBox").Text = "100";
                TestSupport.Get<TextBox>(form, "nodesQtyTextBox").Text = "5";
                TestSupport.Get<TextBox>(form, "smoothTextBox").Text = "3";
                TestSupport.Call(form, "randomPaletteButton_Click", null, EventArgs.Empty);
                // A Max Color of 100 gives 100 opaque entries, a track bar running 0 to 99 and a
                // preview image 100 pixels wide.
                Assert.Equal(100, MainForm.pal.Size);
                Assert.Equal(99, TestSupport.Get<TrackBar>(form, "rotationTrackBar").Maximum);
                Assert.All(Enumerable.Range(0, 100), i => Assert.Equal(255, MainForm.pal[i].A));
                Assert.Equal(100, TestSupport.Get<PictureBox>(form, "palettePictureBox").BackgroundImage.Width);

                // Rotation is absolute: each position is taken from the unrotated palette.
                TrackBar rotation = TestSupport.Get<TrackBar>(form, "rotationTrackBar");
                // Position i takes firstPal[(i + degree) % 100]: at 10, entry 0 is firstPal[10]
                // and entry 99 is firstPal[9]; moving back to 3 still reads from firstPal, not
                // from the palette rotated by 10.
                foreach (int degree in new[] { 10, 3 })
                {
                    rotation.Value = degree;
                    TestSupport.Call(form, "rotationTrackBar_Scroll", null, EventArgs.Empty);
                    Assert.Equal(MainForm.firstPal[degree], MainForm.pal[0]);
                    Assert.Equal(MainForm.firstPal[(99 + degree) % 100], MainForm.pal[99]);
                    Assert.Equal(degree.ToString(), TestSupport.Get<Label>(form, "rotationDegreeLabel").Text);
                }

                // A refused value keeps the palette.
                Palette kept = MainForm.pal;
                TestSupport.Get<TextBox>(form, "maxColorTextBox").Text = "5";
                string[] message = TestSupport.AnswerNextMessage(DialogResult.OK);
                TestSupport.Call(form, "randomPaletteButton_Click", null, EventArgs.Empty);
                Assert.Equal("Maximum Color must be in {10..300}.", message[0]);
                // 5 is below 10, so no palette is built and MainForm.pal stays the very same
                // object.
                Assert.Same(kept, MainForm.pal);
            }
        }

        [Fact]
        public void BlendFillsTheEntriesBetweenTwoColoursAndWrapsAround()
        {
            Palette palette = new Palette(10);
            palette.ModifyColor(0, Color.FromArgb(0, 0, 0));
            palette.ModifyColor(4, Color.FromArgb(250, 0, 0));
            // Blend writes only the entries between its two ends: here 1 to 3, between red 0 at
            // entry 0 and 250 at entry 4.
            palette.Blend(0, 4);
            Assert.Equal(new[] { 50, 100, 150 }, new[] { palette[1].R, palette[2].R, palette[3].R }.Select(r => (int)r));

            palette.ModifyColor(8, Color.FromArgb(0, 0, 0));
            palette.ModifyColor(2, Color.FromArgb(0, 250, 0));
            // With the start above the end the blend wraps: from entry 8 it runs through 9, 0 and
            // 1 to entry 2, which keeps its 250.
            palette.Blend(8, 2);
            Assert.Equal(new[] { 50, 100, 150 }, new[] { palette[9].G, palette[0].G, palette[1].G }.Select(g => (int)g));
            Assert.Equal(250, palette[2].G);

            Palette eleven = new Palette(11);
            eleven.ModifyColor(5, Color.Red);
            // On 11 entries Mapping(0.5) falls on entry 5, the middle one.
            Assert.Equal(Color.Red, eleven.Mapping(0.5));
        }

        [Fact]
        public void PaletteRefusesSizesIndexesAndMappingsOutOfRange()
        {
            // Size 0, indexes 10 and -1 on a 10-entry palette, a blend end past the last entry,
            // mappings outside [0, 1] and a random palette made with 0 all throw
            // Palette.InvalidArgument.
            Assert.Throws<Palette.InvalidArgument>(() => new Palette(0));
            Palette palette = new Palette(10);
            Assert.Throws<Palette.InvalidArgument>(() => palette.ModifyColor(10, Color.Red));
            Assert.Throws<Palette.InvalidArgument>(() => palette.ModifyColor(-1, Color.Red));
            Assert.Throws<Palette.InvalidArgument>(() => palette.Blend(0, 10));
            Assert.Throws<Palette.InvalidArgument>(() => palette.Mapping(1.5));
            Assert.Throws<Palette.InvalidArgument>(() => palette.Mapping(-0.1));
            Assert.Throws<Palette.InvalidArgument>(() => palette.RandomPalette(0, true));
        }
    }
}
