/*
 * Checks that the main window, started against a new presets database holding one preset row,
 * lists that preset's name and description, enables its width box, and shows an icon and a palette
 * image. The row is written through the table adapter before the form is created, so it is already
 * in the database when the form opens.
 */
using System.Data;
using System.Windows.Forms;
using WonderlandFlameFractal.Fractal;
using WonderlandFlameFractal.Fractal.presetsDataSetTableAdapters;
using Xunit;

namespace WonderlandFlameFractal.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowOpensWithItsPaletteAndThePresetsFromTheDatabase()
        {
            // Points the database at a new temp file, so rows from earlier tests cannot turn up in
            // Items[0].
            TestSupport.UseFreshDatabase();
            PresetsTableAdapter adapter = new PresetsTableAdapter();
            presetsDataSet.PresetsDataTable presets = adapter.GetData();
            DataRow row = presets.NewRow();
            row["ID"] = 1;
            row["Name"] = "Spiral";
            row["Description"] = "two functions";
            presets.Rows.Add(row);
            // Update sends the added row to the database; adding it to the DataTable alone changes
            // only the in-memory copy.
            adapter.Update(new DataRow[] { row });

            using (MainForm form = TestSupport.StartMainForm())
            {
                ListView presetsList = TestSupport.Get<ListView>(form, "presetsListView");
                // StartMainForm waits only for the compile button, so this waits separately,
                // pumping messages, until the list is enabled before its items are read.
                TestSupport.WaitFor(() => presetsList.Enabled);
                Assert.Equal("Spiral", presetsList.Items[0].Text);
                // SubItems[1] is the second column, which holds the description.
                Assert.Equal("two functions", presetsList.Items[0].SubItems[1].Text);
                Assert.True(TestSupport.Get<TextBox>(form, "widthTextBox").Enabled);
                Assert.NotNull(form.Icon);
                Assert.NotNull(TestSupport.Get<PictureBox>(form, "palettePictureBox").BackgroundImage);
            }
        }
    }
}
