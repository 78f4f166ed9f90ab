/*
 * Drives the CustomFunctions dialog by calling its FunctionBox's private handlers through
 * TestSupport, once each test has a fresh database, a started main form and two functions. One
 * test follows an edit from the box to a new preview thumbnail and checks that edits reach
 * MainForm.gameInstance on OK and not on Cancel; the other checks that a value that is not a
 * number is refused with a message.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Xunit;

namespace WonderlandFlameFractal.Tests
{
    /// <summary>
    /// Job 6: the Affine Functions dialog edits a copy of the main game's functions.
    /// </summary>
    public class FunctionsTests : IDisposable
    {
        private readonly MainForm form;

        public FunctionsTests()
        {
            TestSupport.UseFreshDatabase();
            form = TestSupport.StartMainForm();
            TestSupport.UseTwoFunctions();
        }

        public void Dispose()
        {
            form.Dispose();
        }

        /// <summary>
        /// Puts text into the named box, marks it as edited and raises its Validating handler
        /// directly, returning the arguments so the caller can see whether the value was refused
        /// through Cancel.
        /// </summary>
        private static CancelEventArgs Type(FunctionBox.FunctionBox box, string textBoxName, string text)
        {
            TextBox textBox = TestSupport.Get<TextBox>(box, textBoxName);
            textBox.Text = text;
            textBox.Modified = true;
            CancelEventArgs validating = new CancelEventArgs();
            TestSupport.Call(box, "valueTextBox_Validating", textBox, validating);
            return validating;
        }

        [Fact]
        public void EditsRenderAPreviewAndReachTheMainGameOnlyOnOk()
        {
            using (CustomFunctions dialog = new CustomFunctions())
            {
                dialog.Show();
                FunctionBox.FunctionBox box = TestSupport.Get<FunctionBox.FunctionBox>(dialog, "functionBox");
                Assert.Equal(2, box.FunctionsParameters.Length);
                Assert.Equal("Spiral", box.VariationsNames[9]);

                TestSupport.WaitFor(() => box.Thumbnail != null);
                // Cleared after the first preview, so the next wait passes only once a new
                // thumbnail has been drawn for the typed value.
                box.Thumbnail = null;
                Assert.False(Type(box, "aTextBox", "0.25").Cancel);
                TestSupport.WaitFor(() => box.Thumbnail != null);
                TestSupport.Call(box, "addButton_Click", null, EventArgs.Empty);
                // Adding a function in the box still leaves the main game's first coefficient at
                // its old 0.5.
                Assert.Equal(0.5, MainForm.gameInstance.functionsCoefs[0].a);

                TestSupport.Call(box, "okButton_Click", null, EventArgs.Empty);
                Assert.Equal(3, MainForm.gameInstance.functionsQuantity);
                Assert.Equal(0.25, MainForm.gameInstance.functionsCoefs[0].a);
                Assert.Equal(1, MainForm.gameInstance.functionsColors[1]);
            }

            // A second dialog starts from the values the first one committed, and its removal and
            // weight edit are dropped by Cancel.
            using (CustomFunctions dialog = new CustomFunctions())
            {
                dialog.Show();
                FunctionBox.FunctionBox box = TestSupport.Get<FunctionBox.FunctionBox>(dialog, "functionBox");
                Assert.Equal(0.25, box.FunctionsParameters[0].coefficients.a);
                TestSupport.Call(box, "removeButton_Click", null, EventArgs.Empty);
                Type(box, "weightTextBox", "0.9");
                TestSupport.Call(box, "cancelButton_Click", null, EventArgs.Empty);
                Assert.Equal(3, MainForm.gameInstance.functionsQuantity);
                Assert.Equal(0.5, MainForm.gameInstance.functionsWeights[0]);
            }
        }

        [Fact]
        public void AValueThatIsNotANumberIsRefused()
        {
            using (CustomFunctions dialog = new CustomFunctions())
            {
                dialog.Show();
                FunctionBox.FunctionBox box = TestSupport.Get<FunctionBox.FunctionBox>(dialog, "functionBox");
                // Queues an OK for the next message box; the returned array receives its text once
                // it has been shown.
                string[] message = TestSupport.AnswerNextMessage(DialogResult.OK);
                Assert.True(Type(box, "cTextBox", "half").Cancel);
                Assert.Equal("Please enter a number", message[0]);
                Assert.Equal(-0.25, box.FunctionsParameters[0].coefficients.c);
                // A valid number is put back before Close, so the box no longer holds the refused
                // text when the dialog shuts.
                TestSupport.Get<TextBox>(box, "cTextBox").Text = "-0.25";
                dialog.Close();
            }
        }
    }
}
