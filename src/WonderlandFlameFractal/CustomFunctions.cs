/*
 * A dialog for editing the affine functions of the main fractal. It copies each function's
 * coefficients, color, variation and weight from MainForm.gameInstance into a FunctionBox. Preview
 * requests render on a private ChaosGame. A finished drawing starts coloring, and finished
 * coloring sets the box's thumbnail on the UI thread. OK writes the edited functions back to
 * MainForm.gameInstance and closes; Cancel closes without writing, and closing stops any preview
 * work.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using Chaos;

namespace WonderlandFlameFractal
{
    public class CustomFunctions : System.Windows.Forms.Form
    {
        /// <summary>
        /// Lets ColoringFinishEvent re-enter itself through Invoke when it is raised off the UI
        /// thread.
        /// </summary>
        delegate void ThreadCallback();

        /// <summary>
        /// Renders only previews; MainForm.gameInstance is not touched until OK.
        /// </summary>
        private Chaos.ChaosGame gameInstance;
        private System.ComponentModel.IContainer components;
        private FunctionBox.FunctionBox functionBox;

        public CustomFunctions()
        {
            InitializeComponent();
            gameInstance = new ChaosGame();
            // Chained so that a finished drawing starts coloring and finished coloring updates the
            // thumbnail.
            gameInstance.DrawingCompleteEvent += new ChaosGame.Event(this.DrawFinishEvent);
            gameInstance.ColoringCompleteEvent += new ChaosGame.Event(this.ColoringFinishEvent);
            gameInstance.DrawingTimerTickEvent += new ChaosGame.Event(this.DrawingTimerTickEvent);
            gameInstance.ColoringTimerTickEvent += new ChaosGame.Event(this.ColoringTimerTickEvent);

            // Starts the preview game with two function slots; OnNeedRender recreates them to
            // match the box's function count.
            gameInstance.CreateAffineFunctionsParameters(2);
            gameInstance.InitializeAffineFunctionsParameters();
            
            // Snapshot of the main game's functions, which the box shows for editing.
            int functionsQuantity = MainForm.gameInstance.functionsQuantity;
            functionBox.VariationsNames = ChaosGame.variationsName;
            FunctionBox.FunctionParameters[] temp = new FunctionBox.FunctionParameters[functionsQuantity];

            functionBox.OnCancelButtonClick += new FunctionBox.FunctionBox.ButtonClicked(functionBox_OnCancelButtonClick);
            functionBox.OnNeedRender += new FunctionBox.FunctionBox.NeedRender(functionBox_OnNeedRender);
            functionBox.OnOkButtonClick += new FunctionBox.FunctionBox.ButtonClicked(functionBox_OnOkButtonClick);

            for (int i = 0; i < functionsQuantity; i++)
            {
                temp[i] = new FunctionBox.FunctionParameters();
                temp[i].coefficients.a = MainForm.gameInstance.functionsCoefs[i].a;
                temp[i].coefficients.b = MainForm.gameInstance.functionsCoefs[i].b;
                temp[i].coefficients.c = MainForm.gameInstance.functionsCoefs[i].c;
                temp[i].coefficients.d = MainForm.gameInstance.functionsCoefs[i].d;
                temp[i].coefficients.e = MainForm.gameInstance.functionsCoefs[i].e;
                temp[i].coefficients.f = MainForm.gameInstance.functionsCoefs[i].f;
                temp[i].color = MainForm.gameInstance.functionsColors[i];
                temp[i].variation = MainForm.gameInstance.functionsVariation[i];
                temp[i].weight = MainForm.gameInstance.functionsWeights[i];
            }
            functionBox.FunctionsParameters = temp;

        }

        /// <summary>
        /// Does nothing for an empty array. Otherwise it loads the edited functions into the
        /// preview game, stops any render still running, and starts a new one at the viewer's x, y
        /// and zoom.
        /// </summary>
        private void functionBox_OnNeedRender(object sender, FunctionBox.FunctionParameters[] parameters, double x, double y, double zoom)
        {
            if (parameters.Length > 0)
            {
                gameInstance.CreateAffineFunctionsParameters(functionBox.FunctionsParameters.Length);
                for (int i = 0; i < functionBox.FunctionsParameters.Length; i++)
                {
                    gameInstance.functionsCoefs[i].a = parameters[i].coefficients.a;
                    gameInstance.functionsCoefs[i].b = parameters[i].coefficients.b;
                    gameInstance.functionsCoefs[i].c = parameters[i].coefficients.c;
                    gameInstance.functionsCoefs[i].d = parameters[i].coefficients.d;
                    gameInstance.functionsCoefs[i].e = parameters[i].coefficients.e;
                    gameInstance.functionsCoefs[i].f = parameters[i].coefficients.f;
                    gameInstance.functionsColors[i] = parameters[i].color;
                    gameInstance.functionsVariation[i] = parameters[i].variation;
                    gameInstance.functionsWeights[i] = parameters[i].weight;
                }

                // Stops the previous preview so it cannot finish later and overwrite the thumbnail
                // with stale parameters.
                gameInstance.CancelDrawing();
                gameInstance.CancelColoring();
                gameInstance.drawingPercent = 0;
                gameInstance.ProcessPriority = ThreadPriority.Lowest;
                gameInstance.DrawFlame(100, 100, 100, 100, 1, x, y, zoom, true, 0.0);
            }
        }

        /// <summary>
        /// Recreates the main game's function slots at the box's count before filling them. An
        /// empty array leaves the dialog open.
        /// </summary>
        private void functionBox_OnOkButtonClick(object sender, FunctionBox.FunctionParameters[] parameters)
        {
            if (parameters.Length > 0)
            {
                MainForm.gameInstance.CreateAffineFunctionsParameters(functionBox.FunctionsParameters.Length);
                for (int i = 0; i < functionBox.FunctionsParameters.Length; i++)
                {
                    MainForm.gameInstance.functionsCoefs[i].a = parameters[i].coefficients.a;
                    MainForm.gameInstance.functionsCoefs[i].b = parameters[i].coefficients.b;
                    MainForm.gameInstance.functionsCoefs[i].c = parameters[i].coefficients.c;
                    MainForm.gameInstance.functionsCoefs[i].d = parameters[i].coefficients.d;
                    MainForm.gameInstance.functionsCoefs[i].e = parameters[i].coefficients.e;
                    MainForm.gameInstance.functionsCoefs[i].f = parameters[i].coefficients.f;
                    MainForm.gameInstance.functionsColors[i] = parameters[i].color;
                    MainForm.gameInstance.functionsVariation[i] = parameters[i].variation;
                    MainForm.gameInstance.functionsWeights[i] = parameters[i].weight;
                }
                Close();
            }
        }

        /// <summary>
        /// Closes without copying anything, so the main game keeps its earlier functions.
        /// </summary>
        private void functionBox_OnCancelButtonClick(object sender, FunctionBox.FunctionParameters[] parameters)
        {
            Close();
        }

        /// <summary>
        /// Second stage of a preview: resets the box's progress and colors the drawn flame with the
        /// main form's palette.
        /// </summary>
        private void DrawFinishEvent()
        {
            functionBox.ProgressPercent = 0;
            gameInstance.coloringPercent = 0;
            gameInstance.ProcessPriority = ThreadPriority.Lowest;
            gameInstance.Colorize(MainForm.pal, MainForm.maxColor, 5, 0.2, 130, 0);
        }

        /// <summary>
        /// Coloring may finish on a worker thread, and controls may only be changed on the thread
        /// that created them.
        /// </summary>
        private void ColoringFinishEvent()
        {
            if (InvokeRequired)
            {
                ThreadCallback cb = new ThreadCallback(ColoringFinishEvent);
                this.Invoke(cb, null);
            }
            else
            {
                // The new Bitmap copies the work image, so later renders into workImage do not
                // change the shown thumbnail.
                functionBox.Thumbnail = new Bitmap(gameInstance.workImage);
            }
        }

        private void DrawingTimerTickEvent()
        {
        }

        private void ColoringTimerTickEvent()
        {
        }

        /// <summary>
        /// Stops both preview stages so neither completion handler runs after the form has closed.
        /// </summary>
        private void CustomFunctions_FormClosing(object sender, FormClosingEventArgs e)
        {
            gameInstance.CancelDrawing();
            gameInstance.CancelColoring();
        }

        /// <summary>
        /// Disposes designer components only on an explicit dispose, not when called from a
        /// finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The box starts with one empty function; the constructor replaces it with the main game's
        /// functions.
        /// </summary>
        private void InitializeComponent()
        {
            FunctionBox.FunctionParameters emptyParam = new FunctionBox.FunctionParameters();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomFunctions));
            functionBox = new FunctionBox.FunctionBox();
            this.SuspendLayout();
            // 
            // functionBox
            // 
            this.functionBox.FunctionsParameters = new FunctionBox.FunctionParameters[] {emptyParam};
            this.functionBox.Location = new System.Drawing.Point(3, 3);
            this.functionBox.Name = "functionBox";
            this.functionBox.ProgressPercent = 0;
            this.functionBox.Size = new System.Drawing.Size(601, 337);
            this.functionBox.TabIndex = 30;
            this.functionBox.Thumbnail = null;
            this.functionBox.VariationsNames = null;
            // 
            // CustomFunctions
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(589, 335);
            this.Controls.Add(this.functionBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)resources.GetObject("$this.Icon"));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CustomFunctions";
            this.ShowInTaskbar = false;
            this.Text = "Affine Functions";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CustomFunctions_FormClosing);            
            this.ResumeLayout(false);
        }
    }
}
