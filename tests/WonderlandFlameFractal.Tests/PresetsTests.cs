/*
 * Saves, restores, replaces and deletes presets through the main form's handlers and checks the
 * rows that the table adapters read back from the database. Every step that touches presets is
 * followed by a wait until the list view is enabled again, and only then are the list or the
 * tables read. Start can be called a second time on the same database, which is how one test shows
 * that a preset is read back after a restart.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WonderlandFlameFractal.Fractal.presetsDataSetTableAdapters;
using Xunit;

namespace WonderlandFlameFractal.Tests
{
    /// <summary>
    /// Jobs 7 to 10: each test starts the program on its own fresh database.
    /// </summary>
    public class PresetsTests : IDisposable
    {
        private MainForm form;
        private ListView presetsList;

        public PresetsTests()
        {
            TestSupport.UseFreshDatabase();
            Start();
        }

        /// <summary>
        /// Starts a new main form on whatever database is in place and waits until its preset list
        /// is enabled.
        /// </summary>
        private void Start()
        {
            form = TestSupport.StartMainForm();
            presetsList = TestSupport.Get<ListView>(form, "presetsListView");
            TestSupport.WaitFor(() => presetsList.Enabled);
        }

        public void Dispose()
        {
            form.Dispose();
        }

        /// <summary>
        /// Saves as name; replace, where given, answers the question that an existing name asks.
        /// </summary>
        private void SaveAs(string name, string description, DialogResult replace = DialogResult.None)
        {
            // The dialog is filled and confirmed by clicking its OK button; the answer to the
            // replace question is queued only after that click, since the question follows the
            // dialog.
            TestSupport.AnswerNextDialog(dialog =>
            {
                TestSupport.Get<TextBox>(dialog, "nameTextBox").Text = name;
                TestSupport.Get<TextBox>(dialog, "descriptionTextBox").Text = description;
                TestSupport.Get<Button>(dialog, "okButton").PerformClick();
                if (replace != DialogResult.None)
                    TestSupport.AnswerNextMessage(replace);
            });
            TestSupport.Call(form, "saveAsButton_Click", null, EventArgs.Empty);
            TestSupport.WaitFor(() => presetsList.Enabled);
        }

        private void Select(int index)
        {
            // Selecting an item restores its preset; the wait lets that finish before anything is
            // read.
            presetsList.Items[index].Selected = true;
            TestSupport.WaitFor(() => presetsList.Enabled);
        }

        [Fact]
        public void SaveAsAddsThePresetWithAllItsParts()
        {
            TestSupport.Get<TextBox>(form, "widthTextBox").Text = "123";
            SaveAs("Diagonal", "two functions");

            Assert.Equal(new[] { "Diagonal" }, presetsList.Items.Cast<ListViewItem>().Select(item => item.Text));
            // One Presets row holds the description and the typed width, the Palette table one row
            // per palette entry and the Coefficients table one row per function, two here.
            var preset = new PresetsTableAdapter().GetData().Rows[0];
            Assert.Equal("two functions", preset["Description"]);
            Assert.Equal(123, preset["ImageWidth"]);
            Assert.Equal(MainForm.maxColor, new PaletteTableAdapter().GetData().Rows.Count);
            Assert.Equal(2, new CoefficientsTableAdapter().GetData().Rows.Count);

            // An existing name is replaced only after confirmation.
            SaveAs("Diagonal", "", DialogResult.No);
            Assert.Equal("two functions", new PresetsTableAdapter().GetData().Rows[0]["Description"]);

            // Confirmed, it takes the panels' values; a Max Color typed without a new palette
            // leaves the palette, and its size, as they are.
            int paletteSize = MainForm.pal.Size;
            TestSupport.Get<TextBox>(form, "widthTextBox").Text = "321";
            // Max Color is typed 10 above the current size but no palette is generated, so the
            // stored MaxColor, MainForm.maxColor and the palette row count all keep the old size
            // while the width becomes 321.
            TestSupport.Get<TextBox>(form, "maxColorTextBox").Text = (paletteSize + 10).ToString();
            SaveAs("Diagonal", "", DialogResult.Yes);
            preset = new PresetsTableAdapter().GetData().Rows[0];
            Assert.Equal(321, preset["ImageWidth"]);
            Assert.Equal(paletteSize, preset["MaxColor"]);
            Assert.Equal(paletteSize, MainForm.maxColor);
            Assert.Equal(paletteSize, new PaletteTableAdapter().GetData().Rows.Count);
        }

        [Fact]
        public void SelectingAPresetRestoresItsParametersFunctionsAndPalette()
        {
            TestSupport.UseTwoFunctions();
            MainForm.gameInstance.functionsCoefs[1].f = 0.1;
            TestSupport.Get<TextBox>(form, "widthTextBox").Text = "123";
            TrackBar rotation = TestSupport.Get<TrackBar>(form, "rotationTrackBar");
            // The palette is rotated to half the track bar's range before saving, so savedColor is
            // a rotated entry and unrotatedColor the same position in firstPal.
            rotation.Value = rotation.Maximum / 2;
            TestSupport.Call(form, "rotationTrackBar_Scroll", null, EventArgs.Empty);
            Color savedColor = MainForm.pal[7];
            Color unrotatedColor = MainForm.firstPal[7];
            SaveAs("Diagonal", "");
            // A new start reads the preset back from the database.
            form.Dispose();
            Start();

            // Width, palette and function count are all changed after the restart, so each
            // assertion after Select shows a value the preset put back.
            TestSupport.Get<TextBox>(form, "widthTextBox").Text = "300";
            TestSupport.Call(form, "randomPaletteButton_Click", null, EventArgs.Empty);
            MainForm.gameInstance.CreateAffineFunctionsParameters(3);
            Select(0);

            Assert.Equal("123", TestSupport.Get<TextBox>(form, "widthTextBox").Text);
            Assert.Equal(2, MainForm.gameInstance.functionsQuantity);
            Assert.Equal(0.1, MainForm.gameInstance.functionsCoefs[1].f);
            // The restored second function carries color 1 and the 0.1 set on its f before saving.
            Assert.Equal(1, MainForm.gameInstance.functionsColors[1]);
            Assert.Equal(savedColor.ToArgb(), MainForm.pal[7].ToArgb());
            // Rotation back to 0 gives the palette as it was before it was rotated.
            rotation = TestSupport.Get<TrackBar>(form, "rotationTrackBar");
            rotation.Value = 0;
            TestSupport.Call(form, "rotationTrackBar_Scroll", null, EventArgs.Empty);
            Assert.Equal(unrotatedColor.ToArgb(), MainForm.pal[7].ToArgb());
        }

        [Fact]
        public void SaveReplacesTheSelectedPreset()
        {
            // With no preset selected, Save only shows a message.
            string[] message = TestSupport.AnswerNextMessage(DialogResult.OK);
            TestSupport.Call(form, "saveButton_Click", null, EventArgs.Empty);
            Assert.Equal("You don't select any preset.", message[0]);

            SaveAs("Diagonal", "first");
            Select(0);
            TestSupport.Get<TextBox>(form, "heightTextBox").Text = "77";
            // Yes answers the overwrite question; the description stays first, since Save asks for
            // none, while the height becomes 77 and there is still one preset and one palette's
            // worth of rows.
            TestSupport.AnswerNextMessage(DialogResult.Yes);
            TestSupport.Call(form, "saveButton_Click", null, EventArgs.Empty);
            TestSupport.WaitFor(() => presetsList.Enabled && presetsList.Items.Count == 1);

            var presets = new PresetsTableAdapter().GetData();
            Assert.Equal(1, presets.Rows.Count);
            Assert.Equal("first", presets.Rows[0]["Description"]);
            Assert.Equal(77, presets.Rows[0]["ImageHeight"]);
            Assert.Equal(MainForm.maxColor, new PaletteTableAdapter().GetData().Rows.Count);
        }

        [Fact]
        public void DeleteRemovesThePresetAndAllItsRows()
        {
            SaveAs("Diagonal", "");
            SaveAs("Kept", "");
            Select(0);
            // Deleting the selected Diagonal leaves Kept alone, with one preset's palette rows and
            // two weights rows, one per function.
            TestSupport.AnswerNextMessage(DialogResult.Yes);
            TestSupport.Call(form, "removeButton_Click", null, EventArgs.Empty);
            TestSupport.WaitFor(() => presetsList.Enabled && presetsList.Items.Count == 1);

            Assert.Equal("Kept", presetsList.Items[0].Text);
            Assert.Equal(1, new PresetsTableAdapter().GetData().Rows.Count);
            Assert.Equal(MainForm.maxColor, new PaletteTableAdapter().GetData().Rows.Count);
            Assert.Equal(2, new WeightsTableAdapter().GetData().Rows.Count);
        }
    }
}
