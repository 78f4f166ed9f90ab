/*
 * Runs the main window through its private handlers, called by reflection, with message boxes and
 * dialogs answered ahead of time through TestSupport. Each test gets a fresh database, a started
 * form and two functions. Compile fills the size fields and calls drawButton_Click, which starts a
 * drawing pass or, while one runs, cancels it; the tests follow a pass by the button text, which
 * reads Cancel while it runs and Compile when it ends, and follow coloring the same way through
 * createImageButton.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Chaos;
using Xunit;

namespace WonderlandFlameFractal.Tests
{
    /// <summary>
    /// Jobs 2, 3 and 11 to 14 through the main window's own handlers.
    /// </summary>
    public class MainFormTests : IDisposable
    {
        private readonly MainForm form;
        private readonly Button compileButton;
        private readonly Button createImageButton;

        public MainFormTests()
        {
            TestSupport.UseFreshDatabase();
            form = TestSupport.StartMainForm();
            TestSupport.UseTwoFunctions();
            compileButton = TestSupport.Get<Button>(form, "btnCompile");
            createImageButton = TestSupport.Get<Button>(form, "createImageButton");
        }

        public void Dispose()
        {
            // The engine's progress ticks come from the thread pool and may still be on their way
            // when a pass has ended: the form leaves them and answers those already sent.
            MainForm.gameInstance.DrawingTimerTickEvent -= (ChaosGame.Event)Delegate.CreateDelegate(typeof(ChaosGame.Event), form, "DrawingTimerTickEvent");
            // Each handler is rebuilt with Delegate.CreateDelegate on the form and its method of
            // that name; delegates with the same target and method compare equal, so -= removes
            // the one bound to the form.
            MainForm.gameInstance.ColoringTimerTickEvent -= (ChaosGame.Event)Delegate.CreateDelegate(typeof(ChaosGame.Event), form, "ColoringTimerTickEvent");
            Stopwatch watch = Stopwatch.StartNew();
            // The 300 ms wait lets ticks already queued arrive while the form still exists.
            TestSupport.WaitFor(() => watch.ElapsedMilliseconds > 300);
            form.Dispose();
        }

        private void SetText(string textBoxName, string text)
        {
            TestSupport.Get<TextBox>(form, textBoxName).Text = text;
        }

        /// <summary>
        /// Oversampling is reset to 1 on each call, keeping the buffers small; the same handler
        /// call cancels a pass that is still running.
        /// </summary>
        private void Compile(string width, string height, string quality)
        {
            SetText("widthTextBox", width);
            SetText("heightTextBox", height);
            SetText("qualityTextBox", quality);
            SetText("oversamplingTextBox", "1");
            TestSupport.Call(form, "drawButton_Click", null, EventArgs.Empty);
        }

        private static Render WaitForRenderWindow()
        {
            Render render = null;
            // Assigns inside the predicate so the first open Render found is the one returned.
            TestSupport.WaitFor(() => (render = Application.OpenForms.OfType<Render>().FirstOrDefault()) != null);
            return render;
        }

        [Fact]
        public void CompileAndCreateImageDrawTheFlameAndShowItInTheRenderWindow()
        {
            string[] message = TestSupport.AnswerNextMessage(DialogResult.OK);
            Compile("wide", "150", "50");
            Assert.Equal("Please enter a number", message[0]);
            message = TestSupport.AnswerNextMessage(DialogResult.OK);
            Compile("0", "150", "50");
            Assert.Equal("Width must be greater than or equal to 1.", message[0]);
            // 1000 x 1000 at oversampling 8 needs 1280 MB of buffers.
            SetText("oversamplingTextBox", "8");
            SetText("widthTextBox", "1000");
            SetText("heightTextBox", "1000");
            message = TestSupport.AnswerNextMessage(DialogResult.OK);
            TestSupport.Call(form, "drawButton_Click", null, EventArgs.Empty);
            Assert.Equal("Image size on memory is greater than 1 GB.", message[0]);
            // The refused request leaves Create Image unavailable.
            Assert.False(createImageButton.Enabled);

            // A valid request flips the button to Cancel at once; after the wait the drawing bar
            // stands at 100.
            Compile("200", "150", "50");
            Assert.Equal("Cancel", compileButton.Text);
            TestSupport.WaitFor(() => compileButton.Text == "Compile");
            Assert.Equal(100, TestSupport.Get<ProgressBar>(form, "drawingProgressBar").Value);

            // A gamma of 9 lies outside [0,5], so Create Image refuses it before a coloring pass
            // starts; 2.2 is accepted and the button turns into Cancel.
            SetText("gammaTextBox", "9");
            message = TestSupport.AnswerNextMessage(DialogResult.OK);
            TestSupport.Call(form, "createImageButton_Click", null, EventArgs.Empty);
            Assert.Equal("Gamma must be in [0,5].", message[0]);
            SetText("gammaTextBox", "2.2");
            TestSupport.Call(form, "createImageButton_Click", null, EventArgs.Empty);
            Assert.Equal("Cancel", createImageButton.Text);

            Render render = WaitForRenderWindow();
            // With oversampling 1 the bitmap has exactly the requested 200 x 150 pixels.
            Assert.Equal(new Size(200, 150), render.workImage.Size);
            // The flame is the diagonal from (-0.5, -0.5) to (0.5, 0.5): lit pixels lie on it.
            Assert.NotEqual(Color.Black.ToArgb(), render.workImage.GetPixel(100, 75).ToArgb());
            // (150, 30) lies off that diagonal, away from the centre pixel (100, 75), and stays
            // black.
            Assert.Equal(Color.Black.ToArgb(), render.workImage.GetPixel(150, 30).ToArgb());
            // Invoke runs Close on the thread that owns the Render window's handle.
            render.Invoke((MethodInvoker)render.Close);
            TestSupport.WaitFor(() => createImageButton.Text == "Create Image");
            Assert.Equal(100, TestSupport.Get<ProgressBar>(form, "coloringProgressBar").Value);
            // After the window closes the test waits for the button text to return; the coloring
            // bar is then full and the Save item enabled.
            Assert.True(TestSupport.Get<ToolStripMenuItem>(form, "saveToolStripMenuItem").Enabled);
        }

        [Fact]
        public void CancelStopsTheDrawingAndTheColouring()
        {
            // A 2000 x 2000 pass at quality 100 is still running when the second drawButton_Click
            // arrives, so that call cancels it: the button reads Compile at once and, 300 ms
            // later, drawingPercent is still 0.
            Compile("2000", "2000", "100");
            TestSupport.Call(form, "drawButton_Click", null, EventArgs.Empty);
            Assert.Equal("Compile", compileButton.Text);
            Thread.Sleep(300);
            Assert.Equal(0, MainForm.gameInstance.drawingPercent);

            Compile("2000", "1500", "1");
            TestSupport.WaitFor(() => compileButton.Text == "Compile");
            // A small pass is let finish, then Create Image is clicked twice; the second click
            // cancels the coloring, so after two seconds and a round of DoEvents no Render window
            // is open and coloringPercent is 0.
            TestSupport.Call(form, "createImageButton_Click", null, EventArgs.Empty);
            TestSupport.Call(form, "createImageButton_Click", null, EventArgs.Empty);
            Assert.Equal("Create Image", createImageButton.Text);
            Thread.Sleep(2000);
            Application.DoEvents();
            Assert.Equal(0, MainForm.gameInstance.coloringPercent);
            Assert.Empty(Application.OpenForms.OfType<Render>());
        }

        [Fact]
        public void FileSaveWritesTheImageAsAJpegFile()
        {
            Compile("120", "90", "1");
            TestSupport.WaitFor(() => compileButton.Text == "Compile");
            // An empty folder gives the dialog no thumbnails to make after it has closed.
            string file = Path.Combine(Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName, "flame.jpg");
            TestSupport.Get<SaveFileDialog>(form, "pictureSaveFileDialog").FileName = file;
            // Clicks the save dialog's own Save button; the file it names is then opened and
            // checked to be a 120 x 90 JPEG.
            TestSupport.AnswerNextDialog(dialog => dialog.Controls.OfType<Button>().First(button => button.Text == "Save").PerformClick());
            TestSupport.Call(form, "saveToolStripMenuItem_Click", null, EventArgs.Empty);

            using (Image image = Image.FromFile(file))
            {
                Assert.Equal(System.Drawing.Imaging.ImageFormat.Jpeg, image.RawFormat);
                Assert.Equal(new Size(120, 90), image.Size);
            }

            // Cancelling the dialog writes nothing, though it still holds the last file name.
            File.Delete(file);
            // Setting DialogResult closes the dialog as a Cancel.
            TestSupport.AnswerNextDialog(dialog => dialog.DialogResult = DialogResult.Cancel);
            TestSupport.Call(form, "saveToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.False(File.Exists(file));
        }

        [Fact]
        public void PriorityItemsSetThePassPriorityAndPlaySoundsToggles()
        {
            // High and Low are exclusive checks; a pass compiled after High runs at
            // ThreadPriority.Highest, and the test waits for it to end.
            TestSupport.Call(form, "highToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.True(TestSupport.Get<ToolStripMenuItem>(form, "highToolStripMenuItem").Checked);
            Assert.False(TestSupport.Get<ToolStripMenuItem>(form, "LowToolStripMenuItem").Checked);
            Compile("50", "50", "1");
            Assert.Equal(ThreadPriority.Highest, MainForm.gameInstance.ProcessPriority);
            TestSupport.WaitFor(() => compileButton.Text == "Compile");

            ToolStripMenuItem sounds = TestSupport.Get<ToolStripMenuItem>(form, "notifyToolStripMenuItem");
            // The sounds item starts checked here; each click flips it.
            TestSupport.Call(form, "notifyToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.False(sounds.Checked);
            TestSupport.Call(form, "notifyToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.True(sounds.Checked);
        }

        [Fact]
        public void AboutShowsTheNameAndTheProgrammer()
        {
            string[] texts = null;
            // Reads every label's text off the About dialog, then closes it, so the assertions run
            // on what it showed.
            TestSupport.AnswerNextDialog(dialog =>
            {
                texts = dialog.Controls.OfType<Label>().Select(label => label.Text).ToArray();
                dialog.Close();
            });
            TestSupport.Call(form, "aboutToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.Contains(AngelName.Name + " 1.2", texts);
            Assert.Contains("Programmer: " + AngelName.ProgrammerName, texts);
        }

        [Fact]
        public void ExitIsRefusedWhileDrawingAndClosesAfterwards()
        {
            // Exit is refused with a message while a long pass runs and the form stays visible;
            // once drawButton_Click has cancelled the pass, exit disposes the form.
            Compile("2000", "2000", "100");
            string[] message = TestSupport.AnswerNextMessage(DialogResult.OK);
            TestSupport.Call(form, "exitToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.Equal("In processing state you can't close program!", message[0]);
            Assert.True(form.Visible);
            TestSupport.Call(form, "drawButton_Click", null, EventArgs.Empty);

            TestSupport.Call(form, "exitToolStripMenuItem_Click", null, EventArgs.Empty);
            TestSupport.WaitFor(() => form.IsDisposed);
        }
    }
}
