namespace WonderlandFlameFractal {
    using System;
    using System.Diagnostics;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.ComponentModel;
    using System.Data;
    using System.Windows.Forms;
    using ColorPalette;
    using WonderlandFlameFractal.Fractal;
    using System.Globalization;
    using System.Threading;

    /// <summary>
    /// MainForm is main user interface for controling all fractal parameters.
    /// </summary>
    public class MainForm : Form {
        #region used components

        /// <summary>
        /// - Button for start drawing image. compile label changeable by computer.
        /// </summary>
        private Button btnCompile;

        /// <summary>
        /// Progress bar for drawing state.
        /// </summary>
        private ProgressBar drawingProgressBar;

        /// <summary>
        /// Drawing state progress.
        /// </summary>
        private Label drawingProgressLabel;

        /// <summary>
        /// Coloring state progress.
        /// </summary>
        private Label coloringProgressLabel;

        /// <summary>
        /// Progress bar for coloring state.
        /// </summary>
        private ProgressBar coloringProgressBar;

        /// <summary>
        /// Button for start colorize process. label chaeable by computer.
        /// </summary>
        private Button createImageButton;

        /// <summary>
        /// Gamma textbox. input by user.
        /// </summary>
        private TextBox gammaTextBox;

        /// <summary>
        /// Vibrancy textbox. input by user.
        /// </summary>
        private TextBox vibrancyTextBox;

        /// <summary>
        /// Brightness textbox. input bu user.
        /// </summary>
        private TextBox brightnessTextBox;

        /// <summary>
        /// Palette PictureBox for showing color palette.
        /// </summary>
        private PictureBox palettePictureBox;

        /// <summary>
        /// This button is for change colors in palette.
        /// </summary>
        private Button randomPaletteButton;

        /// <summary>
        /// Nodes quantity textbox. input by user.
        /// </summary>
        private TextBox nodesQtyTextBox;

        /// <summary>
        /// Smooth textbox. input by user.
        /// </summary>
        private TextBox smoothTextBox;

        /// <summary>
        /// Max color textbox. input by user.
        /// </summary>
        private TextBox maxColorTextBox;

        /// <summary>
        /// Width textbox. input by user.
        /// </summary>
        private TextBox widthTextBox;

        /// <summary>
        /// Height textbox. input by user.
        /// </summary>
        private TextBox heightTextBox;

        /// <summary>
        /// Oversampling textbox. input by user.
        /// </summary>
        private TextBox oversamplingTextBox;

        /// <summary>
        /// Random seed textbox. input by user.
        /// </summary>
        private TextBox randomSeedTextBox;

        /// <summary>
        /// Center x textbox. input by user.
        /// </summary>
        private TextBox centerXTextBox;

        /// <summary>
        /// Center y textbox. input by user.
        /// </summary>
        private TextBox centerYTextBox;

        /// <summary>
        /// Quality textbox. input by user.
        /// </summary>
        private TextBox qualityTextBox;

        /// <summary>
        /// Motion blur textbox. input bu user.
        /// </summary>
        private TextBox motionBlurTextBox;

        /// <summary>
        /// Zoom textbox. input by user.
        /// </summary>
        private TextBox zoomTextBox;

        /// <summary>
        /// Main menu strip.
        /// </summary>
        private MenuStrip mainMenuStrip;

        /// <summary>
        /// This menu includes help tool strip menu items.
        /// </summary>
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem aboutToolStripMenuItem;

        /// <summary>
        /// This menu includes file tool strip item.
        /// </summary>
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem saveToolStripMenuItem;
        private ToolStripMenuItem exitToolStripMenuItem;

        /// <summary>
        /// Save file ficture. 
        /// </summary>
        private SaveFileDialog pictureSaveFileDialog;

        /// <summary>
        /// Track bar for changing palette rotation.
        /// </summary>
        private TrackBar rotationTrackBar;

        /// <summary>
        /// Label names for applied controllers.
        /// </summary>
        private Label gammaLabel;
        private Label vibrancyLabel;
        private Label nodesQtyLabel;
        private Label smoothLabel;
        private Label maxColorLabel;
        private Label widthLabel;
        private Label heightLabel;
        private Label oversamplingLabel;
        private Label randomSeedLabel;
        private Label centerXLabel;
        private Label centerYLabel;
        private Label brightnessLabel;
        private Label qualityLabel;
        private Label motionBlurLabel;
        private Label zoomLabel;
        private Label rotationLabel;

        /// <summary>
        /// Value bullet for showing track bar value.
        /// </summary>
        private Label rotationDegreeLabel;

        /// <summary>
        /// Button for getting the functions form.
        /// </summary>
        private Button functionsButton;

        /// <summary>
        /// - ListView for shoing presets list.
        /// </summary>
        private ListView presetsListView;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;

        /// <summary>
        /// - Save button saves parameteres in database.
        /// </summary>
        private Button saveButton;

        /// <summary>
        /// - Save as button add new parameters as a new row in database.
        /// </summary>
        private Button saveAsButton;

        /// <summary>
        /// - Remove button remove selected row in the database.
        /// </summary>
        private Button removeButton;

        /// <summary>
        /// Label indicates to presets list view.
        /// </summary>
        private Label presetsLabel;

        /// <summary>
        /// DataSet for database.
        /// </summary>
        private presetsDataSet presetsDataSet;

        /// <summary>
        /// Label indicates being loadting the data set.
        /// </summary>
        private Label loadingLabel;

        /// <summary>
        /// Label percent.
        /// </summary>
        private Label percentLabel;

        /// <summary>
        /// Image size in memory.
        /// </summary>
        private Label memSizeLabel;

        /// <summary>
        /// Option select process priority.
        /// </summary>
        private ToolStripMenuItem OptionToolStripMenuItem;
        private ToolStripMenuItem threadToolStripMenuItem;
        private ToolStripMenuItem highToolStripMenuItem;
        private ToolStripMenuItem aNormalToolStripMenuItem;
        private ToolStripMenuItem normalToolStripMenuItem;
        private ToolStripMenuItem bNormalToolStripMenuItem;
        private ToolStripMenuItem LowToolStripMenuItem;

        /// <summary>
        /// Menu item plays thread operation end.
        /// </summary>
        private ToolStripMenuItem notifyToolStripMenuItem;

        /// <summary>
        /// Group box for palette creation.
        /// </summary>
        private GroupBox colorPaletteGroupBox;

        /// <summary>
        /// Group box for image processing.
        /// </summary>
        private GroupBox imageGroupBox;

        /// <summary>
        /// Group box for fractal creation.
        /// </summary>
        private GroupBox drawGroupBox;
        private ToolStripSeparator toolStripSeparator1;
        #endregion

        /// <summary>
        /// This enumeration sepcifies to current state.
        /// </summary>
        private enum State { Processing, ProcessingNotStarted, ProcessingFinished };

        /// <summary>
        /// The state that the program in now.
        /// </summary>
        private State drawingState = State.ProcessingNotStarted;
        private State coloringState = State.ProcessingNotStarted;
        private State presetsDataBaseState = State.ProcessingNotStarted;
        private State palettingState = State.ProcessingNotStarted;

        /// <summary>
        /// Contains to differenet thread operations.
        /// </summary>
        public static Chaos.ChaosGame gameInstance;

        /// <summary>
        /// Our class do the coloring things.
        /// </summary>
        internal static Palette firstPal;

        /// <summary>
        /// Our class do the coloring things.
        /// </summary>
        internal static Palette pal;

        /// <summary>
        /// Contains the color palette.
        /// </summary>
        private Bitmap palImage;

        /// <summary>
        /// Processing priority.
        /// </summary>
        private ThreadPriority processPriority;

        /// <summary>
        /// Number information object for controling numberic type variable.
        /// </summary>
        private NumberFormatInfo numInfo = new NumberFormatInfo();

        /// <summary>
        /// Default paramenters.
        /// </summary>
        private static int randomSeed = 100;
        /// <summary>
        /// These static fields are shared with the nested worker classes, which read and write them
        /// from background threads.
        /// </summary>
        private static int width = 300;
        private static int height = 300;
        private static double quality = 100;
        private static int overSampling = 1;
        private static int motionBlur = 0;
        private static double centerX = 0;
        private static double centerY = 0;
        private static double zoomLevel = 1;
        private static double gamma = 2.2F;
        private static double vibrancy = 0.0D;
        private static int brightness = 5;
        /// <summary>
        /// maxColor is the palette size in entries; rotation must stay below it.
        /// </summary>
        internal static int maxColor = 256;
        private static int palNodesQty = 8;
        private static int palSmooth = 10;
        private static int palRotation = 0;

        /// <summary>
        /// Initialize data table.
        /// </summary>
        private static Fractal.presetsDataSetTableAdapters.CoefficientsTableAdapter coefficientsTableAdapter = new WonderlandFlameFractal.Fractal.presetsDataSetTableAdapters.CoefficientsTableAdapter();
        private static Fractal.presetsDataSetTableAdapters.ColorsTableAdapter colorsTableAdapter = new WonderlandFlameFractal.Fractal.presetsDataSetTableAdapters.ColorsTableAdapter();
        private static Fractal.presetsDataSetTableAdapters.PaletteTableAdapter paletteTableAdapter = new WonderlandFlameFractal.Fractal.presetsDataSetTableAdapters.PaletteTableAdapter();
        private static Fractal.presetsDataSetTableAdapters.PresetsTableAdapter presetsTableAdapter = new WonderlandFlameFractal.Fractal.presetsDataSetTableAdapters.PresetsTableAdapter();
        private static Fractal.presetsDataSetTableAdapters.VariationsTableAdapter variationsTableAdapter = new WonderlandFlameFractal.Fractal.presetsDataSetTableAdapters.VariationsTableAdapter();
        private static Fractal.presetsDataSetTableAdapters.WeightsTableAdapter weightsTableAdapter = new WonderlandFlameFractal.Fractal.presetsDataSetTableAdapters.WeightsTableAdapter();

        /// <summary>
        /// Tables that contains the data presets stored in database.
        /// </summary>
        private static presetsDataSet.PresetsDataTable presetsTable;
        private static presetsDataSet.PaletteDataTable paletteTable;
        private static presetsDataSet.ColorsDataTable colorsTable;
        private static presetsDataSet.VariationsDataTable variationsTable;
        private static presetsDataSet.WeightsDataTable weightsTable;
        private static presetsDataSet.CoefficientsDataTable coefficientsTable;

        private IContainer components;



        /// <summary>
        /// MainForm class constructor.
        /// Initialize the class variables.
        /// </summary>
        public MainForm() {
            this.Text = AngelName.Name+" 1.2";

            #region Initialize Form Components
            // Initialize form components(I cannot undrstand some of its).
            InitializeComponent();
            #endregion

            // The handle is made before the loading thread starts, so that InvokeRequired always
            // sends its finishing call to this form's thread.
            this.CreateHandle();

            // Initialize data base tables.
            LoadTables();

            #region Initialize Game Instance Parameters
            // allocate new memort block for the instance.
            MainForm.gameInstance = new Chaos.ChaosGame();

            // Attach some event to the instance. Its a delegatble event.
            gameInstance.DrawingCompleteEvent += new Chaos.ChaosGame.Event(DrawFinishEvent);
            gameInstance.ColoringCompleteEvent += new Chaos.ChaosGame.Event(ColoringFinishEvent);
            gameInstance.DrawingTimerTickEvent += new Chaos.ChaosGame.Event(DrawingTimerTickEvent);
            gameInstance.ColoringTimerTickEvent += new Chaos.ChaosGame.Event(ColoringTimerTickEvent);

            // Default affine functions quantity is 2.
            gameInstance.CreateAffineFunctionsParameters(2);
            gameInstance.InitializeAffineFunctionsParameters();
            #endregion

            #region Initialize Number Format
            // This variable is for indicating the number must be shown as a percent format.
            numInfo.PercentDecimalDigits = 2;
            numInfo.PercentSymbol = "%";
            #endregion

            // Now the processing is in its initial state.
            // Shown the initial percent values.
            this.drawingProgressLabel.Text = MainForm.gameInstance.drawingPercent.ToString("P", numInfo);
            this.coloringProgressLabel.Text = MainForm.gameInstance.coloringPercent.ToString("P", numInfo);
            
            // Visiable some panels and disable other also shown form parameters.
            this.VisibleFractalCreationControls(false);
            this.VisibleImageCreationControls(false);
            this.VisiblePresetsControls(false);
            
            // Shown the default initial values.
            this.rotationTrackBar.Maximum = MainForm.maxColor-1;
            this.rotationDegreeLabel.Text = MainForm.palRotation.ToString();

            // Show initial color palette.
            this.Palette();
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e) {
            // In processing state we cannot close program yet also in palette-making state, nor
            // while a presets thread still has to call back into this form.
            if (this.coloringState == State.Processing 
                || this.drawingState == State.Processing 
                || this.palettingState == State.Processing
                || this.presetsDataBaseState == State.Processing)
            {
                MessageBox.Show("In processing state you can't close program!", "Warning", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                e.Cancel = true;
                return;
            }

            // Application.Exit also closes any open render dialogs, which run on their own
            // threads. It raises FormClosing on this form again, so the handler leaves first.
            this.FormClosing -= new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            Application.Exit();
        }

        /// <summary>
        /// Render form delegation. 
        /// </summary>
        private void RenderDialogBox() {
            WonderlandFlameFractal.Render renderWindow = new WonderlandFlameFractal.Render();
            // The dialog gets its own Bitmap copy of the work image rather than the instance's
            // image.
            renderWindow.workImage = new Bitmap(MainForm.gameInstance.workImage);
            renderWindow.imageWidth = width;
            renderWindow.imageHeight = height;
            renderWindow.ShowDialog();
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e) {
            WonderlandFlameFractal.About aboutWindow = new WonderlandFlameFractal.About();
            aboutWindow.ShowDialog();
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e) {
            this.Close();
        }

        private void saveToolStripMenuItem_Click(object sender, EventArgs e) {
            // Cancelling the dialog writes nothing, even when FileName still holds the last
            // saved path. Only filter index 1 (JPEG) writes data; the file is created before the
            // check.
            if (this.pictureSaveFileDialog.ShowDialog() == DialogResult.OK && this.pictureSaveFileDialog.FileName != "") {
                System.IO.FileStream fstr_pic = (System.IO.FileStream)this.pictureSaveFileDialog.OpenFile();
                int filterTypeIndex = this.pictureSaveFileDialog.FilterIndex;
                if (filterTypeIndex == 1)
                    MainForm.gameInstance.workImage.Save(fstr_pic, ImageFormat.Jpeg);
                fstr_pic.Close();
            }
        }

        private void rotationTrackBar_Scroll(object sender, EventArgs e) {
            MainForm.palRotation = rotationTrackBar.Value;
            // The rotated palette is rebuilt from the unrotated firstPal on every scroll, so
            // rotation is absolute, not cumulative. Rotating pal in place would add each new
            // offset to the last one.
            for (int i = 0; i < MainForm.firstPal.Size; i++)
                MainForm.pal[i] = MainForm.firstPal[i];
            MainForm.pal.Rotate(MainForm.palRotation);
            this.ShowPalette();
            this.rotationDegreeLabel.Text = MainForm.palRotation.ToString();
        }

        /// <summary>
        /// Refresh the fractal creation panel
        /// </summary>
        private void RefreshFractalCreationTexts() {
            this.widthTextBox.Text = width.ToString();
            this.heightTextBox.Text = height.ToString();
            this.oversamplingTextBox.Text = overSampling.ToString();
            this.randomSeedTextBox.Text = randomSeed.ToString();
            this.centerXTextBox.Text = centerX.ToString();
            this.centerYTextBox.Text = centerY.ToString();
            this.qualityTextBox.Text = quality.ToString();
            // zoomLevel is kept as a factor and shown as a percentage, so 1.0 shows as 100.
            this.zoomTextBox.Text = (zoomLevel * 100D).ToString();
            this.maxColorTextBox.Text = maxColor.ToString();
            this.nodesQtyTextBox.Text = MainForm.palNodesQty.ToString();
            this.smoothTextBox.Text = MainForm.palSmooth.ToString();
            this.motionBlurTextBox.Text = MainForm.motionBlur.ToString();

            // Three buffers per sample: two of 8 bytes and one of 4, so 20 bytes per sample.
            // Example: 300 x 300 with oversampling 1 gives 90,000 samples, 720,000 + 720,000 +
            // 360,000 = 1,800,000 B, shown as "Size:~ 1 MB" because the division is integer.
            long imageMemSize = (long)MainForm.width * MainForm.overSampling * MainForm.height * MainForm.overSampling * 8;
            imageMemSize = imageMemSize + imageMemSize;
            imageMemSize = imageMemSize + (long)MainForm.width * MainForm.overSampling * MainForm.height * MainForm.overSampling * 4;

            // Thresholds are 1024 and 1024*1024, and each unit is truncated, not rounded.
            if (imageMemSize < 1024)
                this.memSizeLabel.Text = "Size:~ " + imageMemSize.ToString() + " B";
            else
                if (imageMemSize < 1048576)
                    this.memSizeLabel.Text = "Size:~ " + (imageMemSize / 1024).ToString() + " KB";
                else
                    this.memSizeLabel.Text = "Size:~ " + (imageMemSize / 1048576).ToString() + " MB";
        }

        /// <summary>
        /// Refres the image creation panel.
        /// </summary>
        private void RefreshImageCreationTexts() {
            this.brightnessTextBox.Text = brightness.ToString();
            this.gammaTextBox.Text = gamma.ToString();
            this.vibrancyTextBox.Text = vibrancy.ToString();
        }

        /// <summary>
        /// Refresh the palette creation panel.
        /// </summary>
        private void RefreshPaletteTexts() {
            this.maxColorTextBox.Text = MainForm.maxColor.ToString();
            this.smoothTextBox.Text = MainForm.palSmooth.ToString();
            this.nodesQtyTextBox.Text = MainForm.palNodesQty.ToString();
            this.rotationDegreeLabel.Text = MainForm.palRotation.ToString();
            this.rotationTrackBar.Maximum = MainForm.maxColor-1;
            this.rotationTrackBar.Value = MainForm.palRotation;
        }

        /// <summary>
        /// Refreshe the progress bar for drawing state
        /// </summary>
        private void RefreshDrawingProgressBar() {
            // ProgressBar.Value throws if it exceeds Maximum (100 here), so the fraction is
            // clamped to 1 before scaling. Example: 0.4567 sets the bar to 45 and the label to
            // "45.67%".
            if (gameInstance.drawingPercent > 1)
                gameInstance.drawingPercent = 1;
            
            this.drawingProgressBar.Value = (int)(gameInstance.drawingPercent * 100D);
            this.drawingProgressLabel.Text = MainForm.gameInstance.drawingPercent.ToString("P", numInfo);
        }

        /// <summary>
        /// Refresh the progress bar for coloring state
        /// </summary>
        private void RefreshColoringProgressBar() {
            // Same clamp as the drawing bar. Without it a fraction above 1 would push Value past
            // 100 and throw.
            if (MainForm.gameInstance.coloringPercent > 1)
                MainForm.gameInstance.coloringPercent = 1;

            this.coloringProgressBar.Value = (int)(MainForm.gameInstance.coloringPercent * 100D);
            this.coloringProgressLabel.Text = MainForm.gameInstance.coloringPercent.ToString("P", numInfo);
        }

        /// <summary>
        /// Show or hide the fractal creation control components
        /// </summary>
        /// <param name="_state">show or hide</param>
        private void VisibleFractalCreationControls(bool _state) {
            // While drawing runs the button stays enabled even when the panel is disabled, because
            // it then acts as Cancel.
            if (_state)
                this.btnCompile.Enabled = true;
            else
                if (this.drawingState == State.Processing)
                    this.btnCompile.Enabled = true;
                else
                    this.btnCompile.Enabled = false;

            if (drawingState == State.Processing)
                this.btnCompile.Text = "Cancel";
            else
                this.btnCompile.Text = "Compile";

            this.widthTextBox.Enabled = _state;
            this.heightTextBox.Enabled = _state;
            this.oversamplingTextBox.Enabled = _state;
            this.randomSeedTextBox.Enabled = _state;
            this.centerXTextBox.Enabled = _state;
            this.centerYTextBox.Enabled = _state;
            this.qualityTextBox.Enabled = _state;
            this.motionBlurTextBox.Enabled = _state;
            this.zoomTextBox.Enabled = _state;
            this.functionsButton.Enabled = _state;

            this.RefreshFractalCreationTexts();

            // Disabling the fractal panel also disables image saving until coloring finishes
            // again.
            if (_state == false)
                this.saveToolStripMenuItem.Enabled = false;
        }

        /// <summary>
        /// Show or hide the image creation control components
        /// </summary>
        /// <param name="_state">show or hide</param>
        private void VisibleImageCreationControls(bool _state) {
            // Same rule as the compile button: while coloring runs the button stays enabled to
            // serve as Cancel.
            if (_state)
                this.createImageButton.Enabled = true;
            else
                if (coloringState == State.Processing)
                    this.createImageButton.Enabled = true;
                else
                    this.createImageButton.Enabled = false;
            if (coloringState == State.Processing)
                this.createImageButton.Text = "Cancel";
            else
                this.createImageButton.Text = "Create Image";

            this.gammaTextBox.Enabled = _state;
            this.vibrancyTextBox.Enabled = _state;
            this.brightnessTextBox.Enabled = _state;

            this.RefreshImageCreationTexts();

            // The palette cannot change while coloring runs, because Colorize was given pal.
            if (coloringState == State.Processing) {
                this.randomPaletteButton.Enabled = false;
                this.nodesQtyTextBox.Enabled = false;
                this.smoothTextBox.Enabled = false;
                this.maxColorTextBox.Enabled = false;
                this.rotationTrackBar.Enabled = false;
            }
            else {
                this.randomPaletteButton.Enabled = true;
                this.nodesQtyTextBox.Enabled = true;
                this.smoothTextBox.Enabled = true;
                this.maxColorTextBox.Enabled = true;
                this.rotationTrackBar.Enabled = true;
            }

            // Saving an image is allowed only after coloring has finished. Any other state
            // disables it.
            if (coloringState == State.ProcessingFinished)
                this.saveToolStripMenuItem.Enabled = true;
            else
                this.saveToolStripMenuItem.Enabled = false;
        }

        /// <summary>
        /// Show or hide the presets control components.
        /// </summary>
        /// <param name="_state">show or hide</param>
        private void VisiblePresetsControls(bool _state) {
            this.saveButton.Enabled = _state;
            this.saveAsButton.Enabled = _state;
            this.removeButton.Enabled = _state;
            this.presetsListView.Enabled = _state;
            if (presetsDataBaseState == State.Processing)
                this.loadingLabel.Visible = true;
            else
                this.loadingLabel.Visible = false;
        }

        /// <summary>
        /// Get parameters from fractal creation panel.
        /// </summary>
        /// <returns>Is valid parameters?</returns>
        private bool GetParametersFromFractalCreationTexts() {
            int myWidth;
            try {
                myWidth = (int)Convert.ToDouble(this.widthTextBox.Text);
            }
            catch {
                MessageBox.Show("Please enter a number", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return false;
            }
            if (myWidth < 1) {
                MessageBox.Show("Width must be greater than or equal to 1.", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return false;
            }

            int myHeight;
            try {
                myHeight = (int)Convert.ToDouble(this.heightTextBox.Text);
            }
            catch {
                MessageBox.Show("Please enter a number", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return false;
            }
            if (myHeight < 1) {
                MessageBox.Show("Height must be greater than or equal to 1.", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return false;
            }

            int myOverSampling;
            try {
                myOverSampling = (int)Convert.ToDouble(this.oversamplingTextBox.Text);
            }
            catch {
                MessageBox.Show("Please enter a number", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return false;
            }
            if (myOverSampling < 1) {
                MessageBox.Show("Oversampling must be greater than or equal to 1.", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return false;
            }

            int myRandomSeed;
            try {
                myRandomSeed = (int)Convert.ToDouble(this.randomSeedTextBox.Text);
            }
            catch {
                MessageBox.Show("Please enter a number", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return false;
            }

            double myCenterX;
            try {
                myCenterX = Convert.ToDouble(this.centerXTextBox.Text);
            }
            catch {
                MessageBox.Show("Please enter a number", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return false;
            }

            double myCenterY;
            try {
                myCenterY = Convert.ToDouble(this.centerYTextBox.Text);
            }
            catch {
                MessageBox.Show("Please enter a number", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return false;
            }

            double myQuality;
            try {
                myQuality = Convert.ToDouble(this.qualityTextBox.Text);
            }
            catch {
                MessageBox.Show("Please enter a number", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return false;
            }
            if (myQuality < 1) {
                MessageBox.Show("Quality must be greater than or equal to 1.", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return false;
            }

            double myZoom;
            try {
                myZoom = Convert.ToDouble(this.zoomTextBox.Text);
            }
            catch {
                MessageBox.Show("Please enter a number", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return false;
            }
            // The text box holds a percentage and zoomLevel a factor: typing 150 stores 1.5, and
            // RefreshFractalCreationTexts multiplies by 100 to show it back.
            myZoom = myZoom / 100;
            if (myZoom <= 0) {
                MessageBox.Show("Zoom level must be greater than 0.", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return false;
            }

            int myMotionBlur;
            try {
                myMotionBlur = (int)Convert.ToDouble(this.motionBlurTextBox.Text);
            }
            catch {
                MessageBox.Show("Please enter a number", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return false;
            }
            if (myMotionBlur < 0) {
                MessageBox.Show("Motion blur must be greater than or equal to 0.", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return false;
            }

            // The buffers' bytes, 20 per oversampled pixel as in RefreshFractalCreationTexts, are
            // computed in double so they cannot overflow. Sizes above 1 GB (1073741824 B) are
            // rejected: 4096 x 4096 passes at oversampling 1 (320 MB), not at 2 (1280 MB).
            if ((double)myOverSampling * myOverSampling * myWidth * myHeight * 20 > 1073741824) {
                MessageBox.Show("Image size on memory is greater than 1 GB.", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return false;
            }
            // All right. It seems the parameters are valid.
            width = myWidth;
            height = myHeight;
            overSampling = myOverSampling;
            randomSeed = myRandomSeed;
            motionBlur = myMotionBlur;
            centerX = myCenterX;
            centerY = myCenterY;
            quality = myQuality;
            zoomLevel = myZoom;
            return true;
        }

        /// <summary>
        /// Get parameters from image creation panel.
        /// </summary>
        /// <returns>Is valid parameters?</returns>
        private bool GetParametersFromImageCreationTexts() {
            double myGamma;
            try {
                myGamma = Convert.ToDouble(this.gammaTextBox.Text);
            }
            catch {
                MessageBox.Show("Please enter a number", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return false;
            }
            if (myGamma < 0 || myGamma > 5) {
                MessageBox.Show("Gamma must be in [0,5].", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return false;
            }

            double myVibrancy;
            try {
                myVibrancy = Convert.ToDouble(this.vibrancyTextBox.Text);
            }
            catch {
                MessageBox.Show("Please enter a number", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return false;
            }
            if (myVibrancy < 0 || myVibrancy > 1) {
                MessageBox.Show("Vibrancy must be in [0,1].", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return false;
            }

            int myBrightness;
            try {
                myBrightness = (int)Convert.ToDouble(this.brightnessTextBox.Text);
            }
            catch {
                MessageBox.Show("Please enter a number", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return false;
            }
            if (myBrightness < 0 || myBrightness > 255) {
                MessageBox.Show("Brightness must be in [0,255].", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return false;
            }

            // Nothing is stored unless all three values are valid.
            gamma = myGamma;
            vibrancy = myVibrancy;
            brightness = myBrightness;
            return true;
        }

        /// <summary>
        /// Get parameters from color palette panel.
        /// </summary>
        /// <returns>Is valid parameters?</returns>
        private bool GetParametersFromPaletteTexts() {
            int myMaxColor;
            try {
                myMaxColor = (int)Convert.ToDouble(this.maxColorTextBox.Text);
            }
            catch {
                MessageBox.Show("Please enter a number", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return false;
            }
            if (myMaxColor < 10 || myMaxColor > 300) {
                MessageBox.Show("Maximum Color must be in {10..300}.", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return false;
            }

            int mySmooth;
            try {
                mySmooth = (int)Convert.ToDouble(this.smoothTextBox.Text);
            }
            catch {
                MessageBox.Show("Please enter a number", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return false;
            }
            if (mySmooth < 0 || mySmooth > 100) {
                MessageBox.Show("Smooth must be in [0,100].", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return false;
            }

            int myNodesQty;
            try {
                myNodesQty = (int)Convert.ToDouble(this.nodesQtyTextBox.Text);
            }
            catch {
                MessageBox.Show("Please enter a number", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return false;
            }
            // The node count is checked against the new maximum color count, not the stored one,
            // because both are applied together below.
            if (myNodesQty < 1 || myNodesQty > myMaxColor) {
                MessageBox.Show("Nodes quantity must be in [1,maximum color].", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return false;
            }

            // We got it.
            maxColor=myMaxColor;
            palNodesQty = myNodesQty;
            palSmooth = mySmooth;

            // Make sure that rotation is in [0,maxcolor]
            // because max color and rotation related.
            if (palRotation > maxColor-1)
                palRotation = maxColor-1;

            return true;
        }

        /// <summary>
        /// Draw button delegation. Common use.
        /// </summary>
        private void drawButton_Click(object sender, EventArgs e) {
            // Here is ending on processing.
            if (drawingState == State.Processing) {

                // Play sound at the ending.
                if (this.notifyToolStripMenuItem.Checked)
                    System.Media.SystemSounds.Asterisk.Play();

                // Cancel the processs.
                MainForm.gameInstance.CancelDrawing();
                drawingState = State.ProcessingNotStarted;

                // Visible and disable the fractal panel controllers.
                VisibleFractalCreationControls(true);

                // Initial values on memordy.
                MainForm.gameInstance.drawingPercent = 0;

                // On the visible objects.
                RefreshDrawingProgressBar();

                return;
            }

            // in NOT state of drawing ending. start the drawing.
            if (!GetParametersFromFractalCreationTexts()) return;

            // Now the drawing is processing. The new drawing replaces the coloured image, so
            // File > Save waits for the next coloring.
            drawingState = State.Processing;
            coloringState = State.ProcessingNotStarted;

            // Visible and disable the fractal panel controllers.
            VisibleFractalCreationControls(false);
            VisibleImageCreationControls(false);

            // Reset the percent values.
            MainForm.gameInstance.drawingPercent = 0;

            RefreshDrawingProgressBar();

            MainForm.gameInstance.coloringPercent = 0;
            RefreshColoringProgressBar();

            // Before start the processing the priority of it should identified.
            MainForm.gameInstance.ProcessPriority = processPriority;

            MainForm.gameInstance.DrawFlame(randomSeed, quality, width, height, overSampling, centerX, centerY, zoomLevel, true, 0.0);
        }

        private void createImageButton_Click(object sender, EventArgs e) {
            // Here is the colorizing ending.
            if (coloringState == State.Processing) {

                // Play sound at ending.
                if (this.notifyToolStripMenuItem.Checked)
                    System.Media.SystemSounds.Asterisk.Play();

                // Cancel the coloring process.
                MainForm.gameInstance.CancelColoring();

                // Enable the panel component.
                VisibleFractalCreationControls(true);

                // Change the state.
                coloringState = State.ProcessingNotStarted;

                // Enable the panel object.
                VisibleImageCreationControls(true);

                // Change value percent in memory.
                MainForm.gameInstance.coloringPercent = 0;

                // Apply the value on visible object.
                RefreshColoringProgressBar();

                return;
            }

            // Not the pressing ending. Start it.
            if (!GetParametersFromImageCreationTexts()) return;

            // Now the state is processing.
            coloringState = State.Processing;

            // Disable some of panel object.
            VisibleFractalCreationControls(false);
            VisibleImageCreationControls(false);

            // Reset the value percent.
            MainForm.gameInstance.coloringPercent = 0;

            RefreshColoringProgressBar();

            MainForm.gameInstance.ProcessPriority = processPriority;

            MainForm.gameInstance.Colorize(pal, maxColor, gamma, vibrancy, brightness, motionBlur);
        }

        private void randomPaletteButton_Click(object sender, EventArgs e) {
            // Because we should get the palette parameter from the palette panel here,
            // It is possible the database is handling by other threading operation.
            // In this case no action should be allowed. Just show a message to user.
            if (presetsDataBaseState == State.Processing) {
                MessageBox.Show("Database is busy and you can't change palette!", "Warning", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return;
            }

            // Wo shuold get them back if they are not valid.
            palettingState = State.Processing;
            if (!GetParametersFromPaletteTexts()) {
                palettingState = State.ProcessingNotStarted;
                return;
            }

            this.RefreshPaletteTexts();
            this.Palette();

            // Alright the palette making is done.
            palettingState = State.ProcessingFinished;
        }

        private void functionsButton_Click(object sender, EventArgs e) {
            WonderlandFlameFractal.CustomFunctions functionsWindow = new WonderlandFlameFractal.CustomFunctions();
            functionsWindow.ShowDialog();
        }

        /// <summary>
        /// Just show color palette using PictureBox object.
        /// </summary>
        private void ShowPalette() {
            // Each palette entry fills one 28-pixel column at its x position.
            for (int x = 0; x < maxColor; x++)
                for (int y = 0; y < 28; y++)
                    palImage.SetPixel(x, y, pal[x]);
            this.palettePictureBox.BackgroundImage = palImage;
            this.palettePictureBox.Refresh();
        }

        private void Palette() {
            // Both palettes are sized to the current maxColor. Index access beyond that size is
            // not expected anywhere in this form.
            pal = new Palette(maxColor);
            firstPal = new Palette(maxColor);
            firstPal.RandomPalette(palNodesQty, true);
            firstPal.Smooth(palSmooth);
            // pal starts as an element-by-element copy of firstPal, so firstPal keeps the
            // unrotated colors for later rotations.
            for (int i = 0; i < firstPal.Size; i++)
                pal[i] = firstPal[i];
            pal.Rotate(palRotation);
            // The bitmap is one pixel per palette entry wide and 28 pixels high, matching the row
            // loop in ShowPalette. It is recreated whenever maxColor may have changed, and the
            // old one is released.
            if (palImage != null) palImage.Dispose();
            palImage = new Bitmap(maxColor, 28);
            ShowPalette();
        }

        private delegate void ThreadCallback();

        /// <summary>
        /// Drawing state ending delegation callback function
        /// </summary>
        private void DrawFinishEvent() {
            // In a thread and invoking a control of a form, the program 
            // must check if the parent form is created. Because the form 
            // cannot be created because of certain reasons and it should 
            // check if other main form is created or not.
            // Above the program check it.
            if (this.InvokeRequired) {
                ThreadCallback myDraw = new ThreadCallback(DrawFinishEvent);
                this.Invoke(myDraw);
                return;
            }

            // Play sound at drawing ending.
            if (this.notifyToolStripMenuItem.Checked)
                System.Media.SystemSounds.Exclamation.Play();

            // Allow to form to call some of parent form function.
            RefreshDrawingProgressBar();
            // The state is set before VisibleFractalCreationControls so the button text shows
            // "Compile", not "Cancel".
            drawingState = State.ProcessingFinished;
            VisibleFractalCreationControls(true);
            VisibleImageCreationControls(true);
        }

        /// <summary>
        /// Coloring state ending delegation callback function
        /// </summary>
        private void ColoringFinishEvent() {
            // In a thread and invoking a control of a form, the program 
            // must check if the parent form is created. Because the form 
            // cannot be created because of certain reasons and it should 
            // check if other main form is created or not.
            // Above the program check it.
            if (this.InvokeRequired) {
                ThreadCallback myColoring = new ThreadCallback(ColoringFinishEvent);
                this.Invoke(myColoring);
                return;
            }

            // Play sound at colroing ending.
            if (this.notifyToolStripMenuItem.Checked)
                System.Media.SystemSounds.Exclamation.Play();

            // start offer thread for refnder form.
            Thread renderThread = new Thread(new ThreadStart(this.RenderDialogBox));
            renderThread.Start();

            // Allow to form to call some of parent form function.
            RefreshColoringProgressBar();
            VisibleFractalCreationControls(true);
            // coloringState must be Finished before VisibleImageCreationControls runs; that method
            // enables File > Save only in this state.
            coloringState = State.ProcessingFinished;
            VisibleImageCreationControls(true);
        }

        /// <summary>
        /// This event is handler of an event corrently generated by the object gameInstance instance.
        /// </summary>
        private void DrawingTimerTickEvent() {
            // In a thread and invoking a control of a form, the program 
            // must check if the parent form is created. Because the form 
            // cannot be created because of certain reasons and it should 
            // check if other main form is created or not.
            // Above the program check it.
            if (this.InvokeRequired) {
                ThreadCallback myDrawingTimerTick = new ThreadCallback(DrawingTimerTickEvent);
                this.Invoke(myDrawingTimerTick);
                return;
            }

            // Allow to form to call some of parent form function.
            RefreshDrawingProgressBar();
        }

        /// <summary>
        /// Another delegation event. This event happen when gameInstance do diffrenet operation
        /// instead of drawing. Coloring for example. But has no diffenet between drawing timer
        /// tick event content.    
        /// </summary>
        private void ColoringTimerTickEvent() {
            // Tick events come from a worker thread and are forwarded to the UI thread before the
            // progress bar is touched.
            if (this.InvokeRequired) {
                ThreadCallback myColoringTimerTick = new ThreadCallback(ColoringTimerTickEvent);
                this.Invoke(myColoringTimerTick);
                return;
            }

            RefreshColoringProgressBar();
        }

        // Refresh presets list with new data from presets data base in this method We do not need 
        // any list for holding data and manageing it. all we have to do is just load the items and 
        // the list shows the name and description of each preset row in our data set table.
        private void RefreshPresetsList() {
            // The list is rebuilt from a fresh database read, not from the static tables. Each
            // item shows Name with Description as its subitem.
            DataTable dataTable = presetsTableAdapter.GetData();
            DataRow[] rows = dataTable.Select();
            ListViewItem[] items = new ListViewItem[rows.Length];

            // Items are cleared first so a refresh never duplicates entries. An empty table leaves
            // the list empty.
            presetsListView.Items.Clear();
            int i = 0;
            if (rows.Length > 0) {
                foreach (DataRow row in rows) {
                    items[i] = new ListViewItem(row["Name"].ToString(), 0);
                    items[i].SubItems.Add(row["Description"].ToString());
                    presetsListView.Items.Add(items[i]);
                    i++;
                }
            }
        }

        /// <summary>
        /// This delegation event is selected the selected index of the presets list view handler.
        /// This event gives us the opportunity to load selected item from preset list.
        /// </summary>
        private void presetsListView_SelectedIndexChanged(object sender, EventArgs e) {
            // Just for safe: check the list has least one item selected.
            if (presetsListView.SelectedIndices.Count > 0) {
                // Loading replaces the globals that a running draw, color or palette job reads, so
                // it is refused while any of them runs.
                if (coloringState == State.Processing || drawingState == State.Processing || palettingState == State.Processing)
                {
                    MessageBox.Show("In processing state you can't load any presets!", "Warning", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    return;
                }
                
                // load the parameters from preset table.
                LoadParametersFromTables(presetsListView.SelectedItems[0].SubItems[0].Text);
            }
        }

        /// <summary>
        /// This event delegation is save button click handler. This event handler save the parameters
        /// to selected preset.
        /// </summary>
        private void saveButton_Click(object sender, EventArgs e) {
            // We should check if the preset is selected for replacing value with.
            if (this.presetsListView.SelectedIndices.Count < 1) {
                MessageBox.Show("You don't select any preset.", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return;
            }
            // If we want something to save there should be all of the options applied.
            // Case: if something is not enough exist then the save operation is cancled.
            if (!GetParametersFromFractalCreationTexts()) return;
            if (!GetParametersFromImageCreationTexts()) return;
            if (!GetParametersFromPaletteTexts()) return;            
            // The palette is saved as it is held, so its size stays maxColor until Random Palette
            // makes one of the size typed.
            maxColor = pal.Size;

            // In replacing operation no name, description value should be get from the user.
            // Because those are unchanged. just show a message.
            if (MessageBox.Show("Are you sure you want to replace the new preset with old one?", "Replace", System.Windows.Forms.MessageBoxButtons.YesNoCancel, System.Windows.Forms.MessageBoxIcon.Asterisk) == DialogResult.Yes) {
                DataRow row = MainForm.SelectPresetWithName(presetsListView.SelectedItems[0].SubItems[0].Text);
                
                // start replacing instance.
                ReplaceParametersInTables((int)row["ID"],(string)row["Name"],(string)row["Description"]);
            }
        }

        private void saveAsButton_Click(object sender, EventArgs e) {
            // We need to get the data from user about preaset name and descriptions.
            WonderlandFlameFractal.SaveAs save = new WonderlandFlameFractal.SaveAs();
            save.ShowDialog();
            if (save.buttonState == true) {
                // Both the new and the replaced preset take the parameters as they stand in the
                // panels. If they are not inserted correctly we go back to user to correct them.
                if (!GetParametersFromFractalCreationTexts()) return;
                if (!GetParametersFromImageCreationTexts()) return;
                if (!GetParametersFromPaletteTexts()) return;
                // The palette is saved as it is held, as in saveButton_Click.
                maxColor = pal.Size;

                // first we need to ckeck is there any preset with the same name or not.
                DataRow row = SelectPresetWithName(save.presetName);
                // An existing name is replaced in place of a new insert, so names stay unique in
                // the list.
                if (row != null) {
                    // In this case we must get the confirmation from user. 
                    // Do you need to replace it or not because there is another preset with the same name.
                    if (MessageBox.Show("There is another preset with the your new preset name. Do you want to replace the new one with old preset?", "Replace", System.Windows.Forms.MessageBoxButtons.YesNoCancel, System.Windows.Forms.MessageBoxIcon.Asterisk) == DialogResult.Yes) {
                        // Same as presset replacing process.
                        ReplaceParametersInTables((int)row["ID"], save.presetName, save.presetDescription);
                        RefreshPresetsList();
                    }
                }
                else {
                    // Adding the parameteres to database. It only add the parameters.
                    AddParametersInTables(save.presetName, save.presetDescription);
                }
            }
        }

        // In this event we should delete the presset from the tables and update the table adapter.
        private void removeButton_Click(object sender, EventArgs e) {
            if (this.presetsListView.SelectedIndices.Count < 1) {
                MessageBox.Show("You don't select any preset.", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return;
            }
            if (MessageBox.Show("Are you sure you want permenently to delete selected preset from the presets list?", "Confirm Delete Operation", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == DialogResult.Yes) {
                // The preset is located by the name shown in the list and deleted by its ID.
                RemoveParametersFromTables((int)(SelectPresetWithName(presetsListView.SelectedItems[0].SubItems[0].Text)["ID"]));
            }
        }

        private void highToolStripMenuItem_Click(object sender, EventArgs e) {
            // Exactly one priority item is checked at a time; each handler clears the other four.
            processPriority = ThreadPriority.Highest;
            this.highToolStripMenuItem.Checked = true;
            this.aNormalToolStripMenuItem.Checked = false;
            this.normalToolStripMenuItem.Checked = false;
            this.bNormalToolStripMenuItem.Checked = false;
            this.LowToolStripMenuItem.Checked = false;
        }

        private void aNormalToolStripMenuItem_Click(object sender, EventArgs e) {
            processPriority = ThreadPriority.AboveNormal;
            this.highToolStripMenuItem.Checked = false;
            this.aNormalToolStripMenuItem.Checked = true;
            this.normalToolStripMenuItem.Checked = false;
            this.bNormalToolStripMenuItem.Checked = false;
            this.LowToolStripMenuItem.Checked = false;
        }

        private void normalToolStripMenuItem_Click(object sender, EventArgs e) {
            processPriority = ThreadPriority.Normal;
            this.highToolStripMenuItem.Checked = false;
            this.aNormalToolStripMenuItem.Checked = false;
            this.normalToolStripMenuItem.Checked = true;
            this.bNormalToolStripMenuItem.Checked = false;
            this.LowToolStripMenuItem.Checked = false;
        }

        private void bNormalToolStripMenuItem_Click(object sender, EventArgs e) {
            processPriority = ThreadPriority.BelowNormal;
            this.highToolStripMenuItem.Checked = false;
            this.aNormalToolStripMenuItem.Checked = false;
            this.normalToolStripMenuItem.Checked = false;
            this.bNormalToolStripMenuItem.Checked = true;
            this.LowToolStripMenuItem.Checked = false;
        }

        private void LowToolStripMenuItem_Click(object sender, EventArgs e) {
            processPriority = ThreadPriority.Lowest;
            this.highToolStripMenuItem.Checked = false;
            this.aNormalToolStripMenuItem.Checked = false;
            this.normalToolStripMenuItem.Checked = false;
            this.bNormalToolStripMenuItem.Checked = false;
            this.LowToolStripMenuItem.Checked = true;
        }

        private void notifyToolStripMenuItem_Click(object sender, EventArgs e) {
            // The checked state is read by every start, finish and cancel path to decide whether
            // to play a sound.
            this.notifyToolStripMenuItem.Checked = !this.notifyToolStripMenuItem.Checked;
        }
        private class LoadTablesThreading {
            private presetsDataSet __dataSet;
            private ThreadCallback __threadOperationFinishCallBack;
            /// <summary>
            /// The parameterless constructor is private so every worker is built with its inputs
            /// and a finish callback.
            /// </summary>
            private LoadTablesThreading() {
                ;
            }
            public LoadTablesThreading(presetsDataSet dataSet,ThreadCallback finishCallBack) {
                __dataSet = dataSet;
                __threadOperationFinishCallBack = finishCallBack;
            }
            public void LoadTables() {
                // Fill loads the form's data set. GetData below builds separate tables held in the
                // static fields that the other workers use.
                coefficientsTableAdapter.Fill(__dataSet.Coefficients);
                colorsTableAdapter.Fill(__dataSet.Colors);
                paletteTableAdapter.Fill(__dataSet.Palette);
                presetsTableAdapter.Fill(__dataSet.Presets);
                variationsTableAdapter.Fill(__dataSet.Variations);
                weightsTableAdapter.Fill(__dataSet.Weights);
                coefficientsTable = coefficientsTableAdapter.GetData();
                colorsTable = colorsTableAdapter.GetData();
                paletteTable = paletteTableAdapter.GetData();
                presetsTable = presetsTableAdapter.GetData();
                variationsTable = variationsTableAdapter.GetData();
                weightsTable = weightsTableAdapter.GetData();
                // Invoked on the worker thread; LoadFinishCallback switches to the UI thread
                // itself.
                __threadOperationFinishCallBack.Invoke();
            }
        }
        private class LoadParametersFromTablesThreading {
            private string __presetName;
            private ThreadCallback __threadOperationFinishCallBack;
            private LoadParametersFromTablesThreading() {
                ;
            }
            public LoadParametersFromTablesThreading(string presetName,ThreadCallback finishCallBack) {
                __presetName = presetName;
                __threadOperationFinishCallBack=finishCallBack;
            }
            public void LoadParametersFromTables() {
                DataRow[] rows;
                // The preset row is looked up by name; the remaining tables are joined by the ID
                // found here.
                DataRow row = MainForm.SelectPresetWithName(__presetName);
                MainForm.width = (int)row["ImageWidth"];
                MainForm.height = (int)row["ImageHeight"];
                MainForm.randomSeed = (int)row["RandomSeed"];
                MainForm.quality = (double)row["Quality"];
                MainForm.overSampling = (int)row["OverSampling"];
                MainForm.motionBlur = (int)row["MotionBlur"];
                MainForm.centerX = (double)row["CenterX"];
                MainForm.centerY = (double)row["CenterY"];
                MainForm.zoomLevel = (double)row["ZoomLevel"];
                MainForm.maxColor = (int)row["MaxColor"];
                MainForm.palNodesQty = (int)row["PalNodesQty"];
                MainForm.palSmooth = (int)row["PalSmooth"];
                MainForm.palRotation = (int)row["PalRotation"];
                MainForm.gamma = (double)row["Gamma"];
                MainForm.vibrancy = (double)row["Vibrancy"];
                MainForm.brightness = (int)row["Brightness"];
                // The function arrays are recreated for the stored count before the per-function
                // rows below index into them by FunctionNumber.
                MainForm.gameInstance.CreateAffineFunctionsParameters((int)(row["FunctionsQty"]));
                string ID = row["ID"].ToString();

                // Restore the affine functions coefficients.
                rows = coefficientsTable.Select("ID=" + ID);
                int functionNumber = 0;
                foreach (DataRow r in rows) {
                    functionNumber = (int)(r["FunctionNumber"]);
                    MainForm.gameInstance.functionsCoefs[functionNumber].a = (double)r["A"];
                    MainForm.gameInstance.functionsCoefs[functionNumber].b = (double)r["B"];
                    MainForm.gameInstance.functionsCoefs[functionNumber].c = (double)r["C"];
                    MainForm.gameInstance.functionsCoefs[functionNumber].d = (double)r["D"];
                    MainForm.gameInstance.functionsCoefs[functionNumber].e = (double)r["E"];
                    MainForm.gameInstance.functionsCoefs[functionNumber].f = (double)r["F"];
                }

                // Restore the functions variations.
                rows = variationsTable.Select("ID=" + ID);
                foreach (DataRow r in rows) {
                    MainForm.gameInstance.functionsVariation[(int)(r["FunctionNumber"])] = (int)(r["Variation"]);
                }

                // Restore the colors values.
                rows = colorsTable.Select("ID=" + ID);
                foreach (DataRow r in rows) {
                    MainForm.gameInstance.functionsColors[(int)(r["FunctionNumber"])] = (double)(r["Color"]);
                }

                // Restore the weights values.
                rows = weightsTable.Select("ID=" + ID);
                foreach (DataRow r in rows) {
                    MainForm.gameInstance.functionsWeights[(int)(r["FunctionNumber"])] = (double)(r["Weight"]);
                }

                MainForm.firstPal = new Palette(MainForm.maxColor);
                MainForm.pal = new Palette(MainForm.maxColor);

                // Restore the palettes.
                int index = 0;
                rows = paletteTable.Select("ID=" + ID);
                foreach (DataRow r in rows) {
                    index = (int)r["ColorIndex"];
                    // R, G and B are read as Int16, so the columns must hold 16-bit integers or
                    // the unboxing cast throws InvalidCastException.
                    MainForm.pal[index] = Color.FromArgb((Int16)r["R"], (Int16)r["G"], (Int16)r["B"]);
                    // The stored palette is pal, already rotated by PalRotation, so firstPal takes
                    // each color back at its unrotated place for later rotations.
                    MainForm.firstPal[(index + MainForm.palRotation) % MainForm.maxColor] = MainForm.pal[index];
                }
                // Runs on the worker thread; the callback marshals itself to the UI thread.
                __threadOperationFinishCallBack.Invoke();
            }
        }
        private class AddParametersInTablesThreading {
            private string __presetName;
            private string __presetDescription;
            private ThreadCallback __threadOperationFinishCallBack;
            private AddParametersInTablesThreading() {
                ;
            }
            public AddParametersInTablesThreading(string presetName, string presetDescription, ThreadCallback finishOperationCallBack) {
                __presetName = presetName;
                __presetDescription = presetDescription;
                __threadOperationFinishCallBack = finishOperationCallBack;
            }
            public void AddParametersInTables() {
                DataRow insertRow;
                insertRow = presetsTable.NewRow();
                // New ID is one more than the largest ID in presetsTable, or 1 when the table is
                // empty. Example: IDs 3, 7 and 5 give 8.
                int maxID = 0;
                int currentID = 0;
                foreach (DataRow r in presetsTable) {
                    currentID = (int)r["ID"];
                    if (maxID < currentID)
                        maxID = currentID;
                }
                maxID++;
                insertRow["ID"] = maxID;
                insertRow["ImageWidth"] = MainForm.width;
                insertRow["ImageHeight"] = MainForm.height;
                insertRow["FunctionsQty"] = MainForm.gameInstance.functionsQuantity;
                insertRow["RandomSeed"] = MainForm.randomSeed;
                insertRow["Quality"] = MainForm.quality;
                insertRow["OverSampling"] = MainForm.overSampling;
                insertRow["CenterX"] = MainForm.centerX;
                insertRow["CenterY"] = MainForm.centerY;
                insertRow["ZoomLevel"] = MainForm.zoomLevel;
                insertRow["MaxColor"] = MainForm.maxColor;
                insertRow["PalSmooth"] = MainForm.palSmooth;
                insertRow["PalNodesQty"] = MainForm.palNodesQty;
                insertRow["PalRotation"] = MainForm.palRotation;
                insertRow["Vibrancy"] = MainForm.vibrancy;
                insertRow["Gamma"] = MainForm.gamma;
                insertRow["Brightness"] = MainForm.brightness;
                insertRow["MotionBlur"] = MainForm.motionBlur;
                insertRow["Name"] = __presetName;
                insertRow["Description"] = __presetDescription;

                // The preset row is added before its child rows. All child rows carry the same
                // maxID.
                presetsTable.Rows.Add(insertRow);

                // Save palette.
                for (int i = 0; i < MainForm.maxColor; i++) {
                    insertRow = paletteTable.NewRow();
                    insertRow["ID"] = maxID;
                    insertRow["ColorIndex"] = i;
                    insertRow["R"] = MainForm.pal[i].R;
                    insertRow["G"] = MainForm.pal[i].G;
                    insertRow["B"] = MainForm.pal[i].B;
                    paletteTable.Rows.Add(insertRow);
                }

                // Save affine functions colors values.
                for (int i = 0; i < MainForm.gameInstance.functionsQuantity; i++) {
                    insertRow = colorsTable.NewRow();
                    insertRow["ID"] = maxID;
                    insertRow["FunctionNumber"] = i;
                    insertRow["Color"] = MainForm.gameInstance.functionsColors[i];
                    colorsTable.Rows.Add(insertRow);
                }

                // Save affine functions variations.
                for (int i = 0; i < MainForm.gameInstance.functionsQuantity; i++) {
                    insertRow = variationsTable.NewRow();
                    insertRow["ID"] = maxID;
                    insertRow["FunctionNumber"] = i;
                    insertRow["Variation"] = MainForm.gameInstance.functionsVariation[i];
                    variationsTable.Rows.Add(insertRow);
                }

                // Save affine functions weights.
                for (int i = 0; i < MainForm.gameInstance.functionsQuantity; i++) {
                    insertRow = weightsTable.NewRow();
                    insertRow["ID"] = maxID;
                    insertRow["FunctionNumber"] = i;
                    insertRow["Weight"] = MainForm.gameInstance.functionsWeights[i];
                    weightsTable.Rows.Add(insertRow);
                }

                // Save affine functions coefficients.
                for (int i = 0; i < MainForm.gameInstance.functionsQuantity; i++) {
                    insertRow = coefficientsTable.NewRow();
                    insertRow["ID"] = maxID;
                    insertRow["FunctionNumber"] = i;
                    insertRow["A"] = MainForm.gameInstance.functionsCoefs[i].a;
                    insertRow["B"] = MainForm.gameInstance.functionsCoefs[i].b;
                    insertRow["C"] = MainForm.gameInstance.functionsCoefs[i].c;
                    insertRow["D"] = MainForm.gameInstance.functionsCoefs[i].d;
                    insertRow["E"] = MainForm.gameInstance.functionsCoefs[i].e;
                    insertRow["F"] = MainForm.gameInstance.functionsCoefs[i].f;
                    coefficientsTable.Rows.Add(insertRow);
                }

                // Save details into the datatabse at ones.
                DataRow[] presetsAdded = presetsTable.Select(null, null, DataViewRowState.Added);
                DataRow[] paletteAdded = paletteTable.Select(null, null, DataViewRowState.Added);
                DataRow[] colorsAdded = colorsTable.Select(null, null, DataViewRowState.Added);
                DataRow[] variationsAdded = variationsTable.Select(null, null, DataViewRowState.Added);
                DataRow[] weightsAdded = weightsTable.Select(null, null, DataViewRowState.Added);
                DataRow[] coeffsAdded = coefficientsTable.Select(null, null, DataViewRowState.Added);
                presetsTableAdapter.Update(presetsAdded);
                paletteTableAdapter.Update(paletteAdded);
                colorsTableAdapter.Update(colorsAdded);
                variationsTableAdapter.Update(variationsAdded);
                weightsTableAdapter.Update(weightsAdded);
                coefficientsTableAdapter.Update(coeffsAdded);
                __threadOperationFinishCallBack.Invoke();
            }
        }
        private class ReplaceParametersInTablesThreading {
            private int __presetID;
            private string __presetName;
            private string __presetDescription;
            private ThreadCallback __threadOperationFinishCallBack;
            private ReplaceParametersInTablesThreading() {
                ;
            }
            public ReplaceParametersInTablesThreading(int presetID,string presetName,string presetDescription,ThreadCallback finishCallBack) {
                __presetID = presetID;
                __presetName = presetName;
                __presetDescription = presetDescription;
                __threadOperationFinishCallBack = finishCallBack;
                // Replacement is remove then add. The add thread is started only from the remove
                // callback, so the old rows are deleted and written back before the new ones are
                // inserted.
                RemoveParametersFromTablesThreading removeWorker = new RemoveParametersFromTablesThreading(__presetID,new ThreadCallback(FirstStepFinishCallBack));
                Thread t = new Thread(new ThreadStart(removeWorker.RemoveParametersFromTable));
                t.Start();
            }
            /// <summary>
            /// Runs on the removal worker thread. It starts the add step on yet another thread, and
            /// that step calls the caller's callback when done.
            /// </summary>
            private void FirstStepFinishCallBack() {
                // The added preset takes a new ID from the max-plus-one rule in
                // AddParametersInTables, not the removed presetID.
                AddParametersInTablesThreading addWorker = new AddParametersInTablesThreading(__presetName, __presetDescription, __threadOperationFinishCallBack);
                Thread t = new Thread(new ThreadStart(addWorker.AddParametersInTables));
                t.Start();
            }
        }
        private class RemoveParametersFromTablesThreading {
            private int __presetID;
            private ThreadCallback __threadOperationFinishCallBack;
            private RemoveParametersFromTablesThreading() {
                ;
            }
            public RemoveParametersFromTablesThreading(int _presetID,ThreadCallback finishCallBack) {
                __presetID = _presetID;
                __threadOperationFinishCallBack=finishCallBack;
            }
            public void RemoveParametersFromTable() {
                // Child rows are marked deleted before the preset row, and the database updates
                // follow the same order: children first, then the preset.
                DataRow[] rows = paletteTable.Select("ID='" + __presetID + "'", null, DataViewRowState.CurrentRows);
                foreach (DataRow r in rows) {
                    r.Delete();
                }

                rows = colorsTable.Select("ID='" + __presetID + "'", null, DataViewRowState.CurrentRows);
                foreach (DataRow r in rows) {
                    r.Delete();
                }

                rows = variationsTable.Select("ID='" + __presetID + "'", null, DataViewRowState.CurrentRows);
                foreach (DataRow r in rows) {
                    r.Delete();
                }

                rows = weightsTable.Select("ID='" + __presetID + "'", null, DataViewRowState.CurrentRows);
                foreach (DataRow r in rows) {
                    r.Delete();
                }

                rows = coefficientsTable.Select("ID='" + __presetID + "'", null, DataViewRowState.CurrentRows);
                foreach (DataRow r in rows) {
                    r.Delete();
                }

                // Indexing [0] expects exactly one current preset row with this ID; zero rows
                // throw IndexOutOfRangeException.
                DataRow deleteRow = presetsTable.Select("ID='" + __presetID + "'", null, DataViewRowState.CurrentRows)[0];
                deleteRow.Delete();

                // Only rows in the Deleted state are passed to each adapter, and they are written
                // back table by table.
                paletteTableAdapter.Update(paletteTable.Select(null, null, DataViewRowState.Deleted));
                colorsTableAdapter.Update(colorsTable.Select(null, null, DataViewRowState.Deleted));
                variationsTableAdapter.Update(variationsTable.Select(null, null, DataViewRowState.Deleted));
                weightsTableAdapter.Update(weightsTable.Select(null, null, DataViewRowState.Deleted));
                coefficientsTableAdapter.Update(coefficientsTable.Select(null, null, DataViewRowState.Deleted));
                presetsTableAdapter.Update(presetsTable.Select(null, null, DataViewRowState.Deleted));
                __threadOperationFinishCallBack.Invoke();
            }
        }

        /// <summary>
        /// This mehod is completly thread operation method. This operation do Loading
        /// database and tables instances.
        /// </summary>
        private void LoadTables() {
            // first save the state to presets state is processing.
            this.presetsDataBaseState = State.Processing;

            // Then all of the control of the presets panel should be disabled.
            this.VisiblePresetsControls(false);

            // Create seperate instance in memory to get the work to another thread.
            LoadTablesThreading worker = new LoadTablesThreading(this.presetsDataSet, new ThreadCallback(this.LoadFinishCallback));

            // Allocate the new thread timer in allocated instance.
            System.Threading.Thread oThread = new Thread(new ThreadStart(worker.LoadTables));

            // Alright let's go!
            oThread.Start();
        }

        /// <summary>
        /// This method deals with the thread load parameters thread operation.
        /// </summary>
        /// <param name="presetName">The name of the selected presets in the Presets List</param>
        private void LoadParametersFromTables(string presetName) {
            // change the state of the presets data base.
            this.presetsDataBaseState = State.Processing;

            // Disable panel controls on the form.
            VisibleFractalCreationControls(false);
            VisibleImageCreationControls(false);
            VisiblePresetsControls(false);

            // Set the processing show percentages to the 0.
            gameInstance.drawingPercent = 0;
            gameInstance.coloringPercent = 0;
            
            // Update the visible sources objects.
            RefreshDrawingProgressBar();
            RefreshColoringProgressBar();


            LoadParametersFromTablesThreading worker = new LoadParametersFromTablesThreading(presetName,new ThreadCallback (this.LoadParametersFinishCallBack));
            Thread oThread = new Thread(new ThreadStart(worker.LoadParametersFromTables));
            oThread.Start();
        }

        /// <summary>
        /// This method do the adding parameters to tables thread operation.
        /// </summary>
        /// <param name="presetName">New preset name</param>
        /// <param name="presetDescription">New preset description</param>
        private void AddParametersInTables(string presetName, string presetDescription) {
            // Just change the state of the data base to Processing.
            presetsDataBaseState = State.Processing;
            
            // Disable panel controls on the form.
            VisiblePresetsControls(false);

            AddParametersInTablesThreading worker = new AddParametersInTablesThreading(presetName, presetDescription,new ThreadCallback(this.AddParametersFinishCallBack));
            Thread oThread = new Thread(new ThreadStart(worker.AddParametersInTables));
            oThread.Start();
        }

        /// <summary>
        /// This method do the replace operation theread operation
        /// </summary>
        /// <param name="presetID">The ID of the preset replaced.</param>
        /// <param name="presetName">The new preset name</param>
        /// <param name="presetDescription">The new preset description.</param>
        private void ReplaceParametersInTables(int presetID, string presetName, string presetDescription) {
            // Change database state.
            presetsDataBaseState = State.Processing;

            // Disable the controls on the PresetList Control panel.
            VisiblePresetsControls(false);

            // The constructor itself starts the worker thread, so no thread is started here.
            new ReplaceParametersInTablesThreading(presetID,presetName,presetDescription,new ThreadCallback(this.ReplaceParametersFinishCallBack));
        }

        /// <summary>
        /// This method deals with remove operation thread.
        /// </summary>
        /// <param name="presetID">The preset identifier.</param>
        private void RemoveParametersFromTables(int presetID) {
            // Changes the database state.
            presetsDataBaseState = State.Processing;

            // Disable the controls on the Presets List Control panel.
            VisiblePresetsControls(false);

            RemoveParametersFromTablesThreading worker = new RemoveParametersFromTablesThreading(presetID,new ThreadCallback(this.RemoveFinishCallback));
            Thread oThread = new Thread(new ThreadStart(worker.RemoveParametersFromTable));
            oThread.Start();
        }

        /// <summary>
        /// This method is the thread operation callback method. This menthod is for load database and tables.
        /// </summary>
        private void LoadFinishCallback() {
            // In a thread operation there is a way for communicating between threads accessing
            // to the form methods and properties using the Invoke method. We call it before
            // accessing the form content if we have to access form methods and properties.
            if (this.InvokeRequired) {
                ThreadCallback myThreadCallBack = new ThreadCallback(this.LoadFinishCallback);
                this.Invoke(myThreadCallBack);
                return;
            }

            // By default in thread operation there are no way to comminicate with form
            // so we are handle it manualy.
            RefreshPresetsList();
            // The fractal panel starts disabled in the constructor and is enabled only after the
            // presets have loaded.
            VisibleFractalCreationControls(true);
            presetsDataBaseState = State.ProcessingFinished;
            this.VisiblePresetsControls(true);
        }

        /// <summary>
        /// Thread operation callbak method. This method is callback for loading parameters in thread operation.
        /// </summary>
        private void LoadParametersFinishCallBack() {
            // more information about the previous methods is in LoadFinishCallBack method.
            if (this.InvokeRequired) {
                ThreadCallback myThreadCallBack = new ThreadCallback(this.LoadParametersFinishCallBack);
                this.Invoke(myThreadCallBack);
                return;
            }

            // By default in thread operation there are no way to comminicate with form
            // so we are handle it manualy.
            palImage.Dispose();
            palImage = new Bitmap(maxColor, 28);
            ShowPalette();
            RefreshFractalCreationTexts();
            RefreshImageCreationTexts();
            RefreshPaletteTexts();
            // Only the fractal panel is enabled here. Coloring needs a new drawing from the loaded
            // settings first.
            VisibleFractalCreationControls(true);
            presetsDataBaseState = State.ProcessingFinished;
            VisiblePresetsControls(true);
        }

        /// <summary>
        /// Thread operation callback method. This method just called for adding parameters thread operation callback.
        /// </summary>
        private void AddParametersFinishCallBack() {
            // more information about the previous methods is in LoadFinishCallBack method.
            if (this.InvokeRequired) {
                ThreadCallback myThreadCallBack = new ThreadCallback(this.AddParametersFinishCallBack);
                this.Invoke(myThreadCallBack);
                return;
            }
            // By default in thread operation there are no way to comminicate with form
            // so we are handle it manualy.
            RefreshPresetsList();
            presetsDataBaseState = State.ProcessingFinished;
            VisiblePresetsControls(true);
        }

        /// <summary>
        /// Thread operation callback method. This callback method is calling when replacing process is doing.
        /// </summary>
        private void ReplaceParametersFinishCallBack() {
            // more information about the previous methods is in LoadFinishCallBack method.
            if (this.InvokeRequired) {
                ThreadCallback myThreadCallBack = new ThreadCallback(this.ReplaceParametersFinishCallBack);
                this.Invoke(myThreadCallBack);
                return;
            }
            // By default in thread operation there are no way to comminicate with form
            // so we are handle it manualy.
            RefreshPresetsList();
            presetsDataBaseState = State.ProcessingFinished;
            VisiblePresetsControls(true);
        }

        /// <summary>
        /// This method is called when thread operation is doing and called when operation is in callack.
        /// </summary>
        private void RemoveFinishCallback() {
            // more information about the previous methods is in LoadFinishCallBack method.
            if (this.InvokeRequired) {
                ThreadCallback myThreadCallBack = new ThreadCallback(this.RemoveFinishCallback);
                this.Invoke(myThreadCallBack);
                return;
            }

            // By default in thread operation there are no way t comminicate with form
            // so we are handle it manualy.
            RefreshPresetsList();
            presetsDataBaseState = State.ProcessingFinished;
            VisiblePresetsControls(true);
        }

        #region helping method

        /// <summary>
        /// Select preset with specific name.
        /// </summary>
        /// <param name="name">Preset name</param>
        /// <returns>Returns if name exists it returns preset row else return null.</returns>
        static private DataRow SelectPresetWithName(string name) {
            // Retrun the selected row using Select select clause. 
            // the count of array by default is 0.
            DataRow[] rows = presetsTable.Select("Name='" + (name ?? "").Replace("'", "''") + "'");
            if (rows.Length > 0)
                return rows[0];
            else
                return null;
        }

        #endregion

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.btnCompile = new System.Windows.Forms.Button();
            this.drawingProgressBar = new System.Windows.Forms.ProgressBar();
            this.drawingProgressLabel = new System.Windows.Forms.Label();
            this.coloringProgressLabel = new System.Windows.Forms.Label();
            this.coloringProgressBar = new System.Windows.Forms.ProgressBar();
            this.createImageButton = new System.Windows.Forms.Button();
            this.gammaLabel = new System.Windows.Forms.Label();
            this.gammaTextBox = new System.Windows.Forms.TextBox();
            this.vibrancyTextBox = new System.Windows.Forms.TextBox();
            this.vibrancyLabel = new System.Windows.Forms.Label();
            this.randomPaletteButton = new System.Windows.Forms.Button();
            this.nodesQtyTextBox = new System.Windows.Forms.TextBox();
            this.nodesQtyLabel = new System.Windows.Forms.Label();
            this.smoothTextBox = new System.Windows.Forms.TextBox();
            this.smoothLabel = new System.Windows.Forms.Label();
            this.maxColorTextBox = new System.Windows.Forms.TextBox();
            this.maxColorLabel = new System.Windows.Forms.Label();
            this.widthTextBox = new System.Windows.Forms.TextBox();
            this.widthLabel = new System.Windows.Forms.Label();
            this.heightTextBox = new System.Windows.Forms.TextBox();
            this.heightLabel = new System.Windows.Forms.Label();
            this.oversamplingTextBox = new System.Windows.Forms.TextBox();
            this.oversamplingLabel = new System.Windows.Forms.Label();
            this.randomSeedTextBox = new System.Windows.Forms.TextBox();
            this.randomSeedLabel = new System.Windows.Forms.Label();
            this.centerXTextBox = new System.Windows.Forms.TextBox();
            this.centerXLabel = new System.Windows.Forms.Label();
            this.centerYTextBox = new System.Windows.Forms.TextBox();
            this.centerYLabel = new System.Windows.Forms.Label();
            this.brightnessTextBox = new System.Windows.Forms.TextBox();
            this.brightnessLabel = new System.Windows.Forms.Label();
            this.qualityTextBox = new System.Windows.Forms.TextBox();
            this.qualityLabel = new System.Windows.Forms.Label();
            this.motionBlurTextBox = new System.Windows.Forms.TextBox();
            this.motionBlurLabel = new System.Windows.Forms.Label();
            this.zoomTextBox = new System.Windows.Forms.TextBox();
            this.zoomLabel = new System.Windows.Forms.Label();
            this.mainMenuStrip = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.OptionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.threadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.highToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aNormalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.normalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bNormalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.LowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.notifyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pictureSaveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.rotationLabel = new System.Windows.Forms.Label();
            this.rotationTrackBar = new System.Windows.Forms.TrackBar();
            this.rotationDegreeLabel = new System.Windows.Forms.Label();
            this.functionsButton = new System.Windows.Forms.Button();
            this.presetsListView = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.saveButton = new System.Windows.Forms.Button();
            this.saveAsButton = new System.Windows.Forms.Button();
            this.removeButton = new System.Windows.Forms.Button();
            this.presetsLabel = new System.Windows.Forms.Label();
            this.palettePictureBox = new System.Windows.Forms.PictureBox();
            this.loadingLabel = new System.Windows.Forms.Label();
            this.percentLabel = new System.Windows.Forms.Label();
            this.memSizeLabel = new System.Windows.Forms.Label();
            this.colorPaletteGroupBox = new System.Windows.Forms.GroupBox();
            this.imageGroupBox = new System.Windows.Forms.GroupBox();
            this.drawGroupBox = new System.Windows.Forms.GroupBox();
            this.presetsDataSet = new WonderlandFlameFractal.Fractal.presetsDataSet();
            this.mainMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rotationTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.palettePictureBox)).BeginInit();
            this.colorPaletteGroupBox.SuspendLayout();
            this.imageGroupBox.SuspendLayout();
            this.drawGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.presetsDataSet)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCompile
            // 
            this.btnCompile.Location = new System.Drawing.Point(8, 23);
            this.btnCompile.Margin = new System.Windows.Forms.Padding(4);
            this.btnCompile.Name = "btnCompile";
            this.btnCompile.Size = new System.Drawing.Size(131, 37);
            this.btnCompile.TabIndex = 0;
            this.btnCompile.Text = "Compile";
            this.btnCompile.UseVisualStyleBackColor = true;
            this.btnCompile.Click += new System.EventHandler(this.drawButton_Click);
            // 
            // drawingProgressBar
            // 
            this.drawingProgressBar.Location = new System.Drawing.Point(227, 34);
            this.drawingProgressBar.Margin = new System.Windows.Forms.Padding(4);
            this.drawingProgressBar.Name = "drawingProgressBar";
            this.drawingProgressBar.Size = new System.Drawing.Size(213, 16);
            this.drawingProgressBar.TabIndex = 2;
            // 
            // drawingProgressLabel
            // 
            this.drawingProgressLabel.AutoSize = true;
            this.drawingProgressLabel.Location = new System.Drawing.Point(147, 34);
            this.drawingProgressLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.drawingProgressLabel.Name = "drawingProgressLabel";
            this.drawingProgressLabel.Size = new System.Drawing.Size(48, 17);
            this.drawingProgressLabel.TabIndex = 4;
            this.drawingProgressLabel.Text = "0.00%";
            // 
            // coloringProgressLabel
            // 
            this.coloringProgressLabel.AutoSize = true;
            this.coloringProgressLabel.Location = new System.Drawing.Point(147, 34);
            this.coloringProgressLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.coloringProgressLabel.Name = "coloringProgressLabel";
            this.coloringProgressLabel.Size = new System.Drawing.Size(48, 17);
            this.coloringProgressLabel.TabIndex = 7;
            this.coloringProgressLabel.Text = "0.00%";
            // 
            // coloringProgressBar
            // 
            this.coloringProgressBar.Location = new System.Drawing.Point(227, 34);
            this.coloringProgressBar.Margin = new System.Windows.Forms.Padding(4);
            this.coloringProgressBar.Name = "coloringProgressBar";
            this.coloringProgressBar.Size = new System.Drawing.Size(213, 16);
            this.coloringProgressBar.TabIndex = 6;
            // 
            // createImageButton
            // 
            this.createImageButton.Location = new System.Drawing.Point(8, 23);
            this.createImageButton.Margin = new System.Windows.Forms.Padding(4);
            this.createImageButton.Name = "createImageButton";
            this.createImageButton.Size = new System.Drawing.Size(131, 37);
            this.createImageButton.TabIndex = 9;
            this.createImageButton.Text = "Create Image";
            this.createImageButton.UseVisualStyleBackColor = true;
            this.createImageButton.Click += new System.EventHandler(this.createImageButton_Click);
            // 
            // gammaLabel
            // 
            this.gammaLabel.AutoSize = true;
            this.gammaLabel.Location = new System.Drawing.Point(8, 71);
            this.gammaLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.gammaLabel.Name = "gammaLabel";
            this.gammaLabel.Size = new System.Drawing.Size(57, 17);
            this.gammaLabel.TabIndex = 10;
            this.gammaLabel.Text = "Gamma";
            // 
            // gammaTextBox
            // 
            this.gammaTextBox.Location = new System.Drawing.Point(80, 68);
            this.gammaTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.gammaTextBox.Name = "gammaTextBox";
            this.gammaTextBox.Size = new System.Drawing.Size(57, 22);
            this.gammaTextBox.TabIndex = 11;
            // 
            // vibrancyTextBox
            // 
            this.vibrancyTextBox.Location = new System.Drawing.Point(80, 100);
            this.vibrancyTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.vibrancyTextBox.Name = "vibrancyTextBox";
            this.vibrancyTextBox.Size = new System.Drawing.Size(57, 22);
            this.vibrancyTextBox.TabIndex = 13;
            // 
            // vibrancyLabel
            // 
            this.vibrancyLabel.AutoSize = true;
            this.vibrancyLabel.Location = new System.Drawing.Point(8, 103);
            this.vibrancyLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.vibrancyLabel.Name = "vibrancyLabel";
            this.vibrancyLabel.Size = new System.Drawing.Size(63, 17);
            this.vibrancyLabel.TabIndex = 12;
            this.vibrancyLabel.Text = "Vibrancy";
            // 
            // randomPaletteButton
            // 
            this.randomPaletteButton.Location = new System.Drawing.Point(8, 23);
            this.randomPaletteButton.Margin = new System.Windows.Forms.Padding(4);
            this.randomPaletteButton.Name = "randomPaletteButton";
            this.randomPaletteButton.Size = new System.Drawing.Size(131, 37);
            this.randomPaletteButton.TabIndex = 17;
            this.randomPaletteButton.Text = "Random Palette";
            this.randomPaletteButton.UseVisualStyleBackColor = true;
            this.randomPaletteButton.Click += new System.EventHandler(this.randomPaletteButton_Click);
            // 
            // nodesQtyTextBox
            // 
            this.nodesQtyTextBox.Location = new System.Drawing.Point(120, 150);
            this.nodesQtyTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.nodesQtyTextBox.Name = "nodesQtyTextBox";
            this.nodesQtyTextBox.Size = new System.Drawing.Size(57, 22);
            this.nodesQtyTextBox.TabIndex = 20;
            // 
            // nodesQtyLabel
            // 
            this.nodesQtyLabel.AutoSize = true;
            this.nodesQtyLabel.Location = new System.Drawing.Point(8, 154);
            this.nodesQtyLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.nodesQtyLabel.Name = "nodesQtyLabel";
            this.nodesQtyLabel.Size = new System.Drawing.Size(103, 17);
            this.nodesQtyLabel.TabIndex = 19;
            this.nodesQtyLabel.Text = "Nodes quantity";
            // 
            // smoothTextBox
            // 
            this.smoothTextBox.Location = new System.Drawing.Point(263, 118);
            this.smoothTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.smoothTextBox.Name = "smoothTextBox";
            this.smoothTextBox.Size = new System.Drawing.Size(57, 22);
            this.smoothTextBox.TabIndex = 22;
            // 
            // smoothLabel
            // 
            this.smoothLabel.AutoSize = true;
            this.smoothLabel.Location = new System.Drawing.Point(188, 122);
            this.smoothLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.smoothLabel.Name = "smoothLabel";
            this.smoothLabel.Size = new System.Drawing.Size(56, 17);
            this.smoothLabel.TabIndex = 21;
            this.smoothLabel.Text = "Smooth";
            // 
            // maxColorTextBox
            // 
            this.maxColorTextBox.Location = new System.Drawing.Point(121, 118);
            this.maxColorTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.maxColorTextBox.Name = "maxColorTextBox";
            this.maxColorTextBox.Size = new System.Drawing.Size(57, 22);
            this.maxColorTextBox.TabIndex = 24;
            // 
            // maxColorLabel
            // 
            this.maxColorLabel.AutoSize = true;
            this.maxColorLabel.Location = new System.Drawing.Point(8, 122);
            this.maxColorLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.maxColorLabel.Name = "maxColorLabel";
            this.maxColorLabel.Size = new System.Drawing.Size(70, 17);
            this.maxColorLabel.TabIndex = 23;
            this.maxColorLabel.Text = "Max Color";
            // 
            // widthTextBox
            // 
            this.widthTextBox.Location = new System.Drawing.Point(80, 66);
            this.widthTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.widthTextBox.Name = "widthTextBox";
            this.widthTextBox.Size = new System.Drawing.Size(57, 22);
            this.widthTextBox.TabIndex = 26;
            // 
            // widthLabel
            // 
            this.widthLabel.AutoSize = true;
            this.widthLabel.Location = new System.Drawing.Point(8, 70);
            this.widthLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.widthLabel.Name = "widthLabel";
            this.widthLabel.Size = new System.Drawing.Size(44, 17);
            this.widthLabel.TabIndex = 25;
            this.widthLabel.Text = "Width";
            // 
            // heightTextBox
            // 
            this.heightTextBox.Location = new System.Drawing.Point(80, 98);
            this.heightTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.heightTextBox.Name = "heightTextBox";
            this.heightTextBox.Size = new System.Drawing.Size(57, 22);
            this.heightTextBox.TabIndex = 28;
            // 
            // heightLabel
            // 
            this.heightLabel.AutoSize = true;
            this.heightLabel.Location = new System.Drawing.Point(8, 102);
            this.heightLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.heightLabel.Name = "heightLabel";
            this.heightLabel.Size = new System.Drawing.Size(49, 17);
            this.heightLabel.TabIndex = 27;
            this.heightLabel.Text = "Height";
            // 
            // oversamplingTextBox
            // 
            this.oversamplingTextBox.Location = new System.Drawing.Point(255, 66);
            this.oversamplingTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.oversamplingTextBox.Name = "oversamplingTextBox";
            this.oversamplingTextBox.Size = new System.Drawing.Size(57, 22);
            this.oversamplingTextBox.TabIndex = 30;
            // 
            // oversamplingLabel
            // 
            this.oversamplingLabel.AutoSize = true;
            this.oversamplingLabel.Location = new System.Drawing.Point(147, 70);
            this.oversamplingLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.oversamplingLabel.Name = "oversamplingLabel";
            this.oversamplingLabel.Size = new System.Drawing.Size(95, 17);
            this.oversamplingLabel.TabIndex = 29;
            this.oversamplingLabel.Text = "Oversampling";
            // 
            // randomSeedTextBox
            // 
            this.randomSeedTextBox.Location = new System.Drawing.Point(255, 98);
            this.randomSeedTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.randomSeedTextBox.Name = "randomSeedTextBox";
            this.randomSeedTextBox.Size = new System.Drawing.Size(57, 22);
            this.randomSeedTextBox.TabIndex = 32;
            // 
            // randomSeedLabel
            // 
            this.randomSeedLabel.AutoSize = true;
            this.randomSeedLabel.Location = new System.Drawing.Point(147, 102);
            this.randomSeedLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.randomSeedLabel.Name = "randomSeedLabel";
            this.randomSeedLabel.Size = new System.Drawing.Size(98, 17);
            this.randomSeedLabel.TabIndex = 31;
            this.randomSeedLabel.Text = "Random Seed";
            // 
            // centerXTextBox
            // 
            this.centerXTextBox.Location = new System.Drawing.Point(80, 130);
            this.centerXTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.centerXTextBox.Name = "centerXTextBox";
            this.centerXTextBox.Size = new System.Drawing.Size(57, 22);
            this.centerXTextBox.TabIndex = 34;
            // 
            // centerXLabel
            // 
            this.centerXLabel.AutoSize = true;
            this.centerXLabel.Location = new System.Drawing.Point(8, 134);
            this.centerXLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.centerXLabel.Name = "centerXLabel";
            this.centerXLabel.Size = new System.Drawing.Size(63, 17);
            this.centerXLabel.TabIndex = 33;
            this.centerXLabel.Text = "Center X";
            // 
            // centerYTextBox
            // 
            this.centerYTextBox.Location = new System.Drawing.Point(80, 162);
            this.centerYTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.centerYTextBox.Name = "centerYTextBox";
            this.centerYTextBox.Size = new System.Drawing.Size(57, 22);
            this.centerYTextBox.TabIndex = 36;
            // 
            // centerYLabel
            // 
            this.centerYLabel.AutoSize = true;
            this.centerYLabel.Location = new System.Drawing.Point(8, 166);
            this.centerYLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.centerYLabel.Name = "centerYLabel";
            this.centerYLabel.Size = new System.Drawing.Size(63, 17);
            this.centerYLabel.TabIndex = 35;
            this.centerYLabel.Text = "Center Y";
            // 
            // brightnessTextBox
            // 
            this.brightnessTextBox.Location = new System.Drawing.Point(229, 68);
            this.brightnessTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.brightnessTextBox.Name = "brightnessTextBox";
            this.brightnessTextBox.Size = new System.Drawing.Size(57, 22);
            this.brightnessTextBox.TabIndex = 38;
            // 
            // brightnessLabel
            // 
            this.brightnessLabel.AutoSize = true;
            this.brightnessLabel.Location = new System.Drawing.Point(147, 71);
            this.brightnessLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.brightnessLabel.Name = "brightnessLabel";
            this.brightnessLabel.Size = new System.Drawing.Size(75, 17);
            this.brightnessLabel.TabIndex = 37;
            this.brightnessLabel.Text = "Brightness";
            // 
            // qualityTextBox
            // 
            this.qualityTextBox.Location = new System.Drawing.Point(381, 66);
            this.qualityTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.qualityTextBox.Name = "qualityTextBox";
            this.qualityTextBox.Size = new System.Drawing.Size(57, 22);
            this.qualityTextBox.TabIndex = 40;
            // 
            // qualityLabel
            // 
            this.qualityLabel.AutoSize = true;
            this.qualityLabel.Location = new System.Drawing.Point(321, 70);
            this.qualityLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.qualityLabel.Name = "qualityLabel";
            this.qualityLabel.Size = new System.Drawing.Size(52, 17);
            this.qualityLabel.TabIndex = 39;
            this.qualityLabel.Text = "Quality";
            // 
            // motionBlurTextBox
            // 
            this.motionBlurTextBox.Location = new System.Drawing.Point(255, 130);
            this.motionBlurTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.motionBlurTextBox.Name = "motionBlurTextBox";
            this.motionBlurTextBox.Size = new System.Drawing.Size(57, 22);
            this.motionBlurTextBox.TabIndex = 42;
            // 
            // motionBlurLabel
            // 
            this.motionBlurLabel.AutoSize = true;
            this.motionBlurLabel.Location = new System.Drawing.Point(147, 134);
            this.motionBlurLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.motionBlurLabel.Name = "motionBlurLabel";
            this.motionBlurLabel.Size = new System.Drawing.Size(79, 17);
            this.motionBlurLabel.TabIndex = 41;
            this.motionBlurLabel.Text = "Motion Blur";
            // 
            // zoomTextBox
            // 
            this.zoomTextBox.Location = new System.Drawing.Point(381, 98);
            this.zoomTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.zoomTextBox.Name = "zoomTextBox";
            this.zoomTextBox.Size = new System.Drawing.Size(57, 22);
            this.zoomTextBox.TabIndex = 44;
            // 
            // zoomLabel
            // 
            this.zoomLabel.AutoSize = true;
            this.zoomLabel.Location = new System.Drawing.Point(321, 102);
            this.zoomLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.zoomLabel.Name = "zoomLabel";
            this.zoomLabel.Size = new System.Drawing.Size(44, 17);
            this.zoomLabel.TabIndex = 43;
            this.zoomLabel.Text = "Zoom";
            // 
            // mainMenuStrip
            // 
            this.mainMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.OptionToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.mainMenuStrip.Location = new System.Drawing.Point(0, 0);
            this.mainMenuStrip.Name = "mainMenuStrip";
            this.mainMenuStrip.Padding = new System.Windows.Forms.Padding(8, 2, 0, 2);
            this.mainMenuStrip.Size = new System.Drawing.Size(872, 28);
            this.mainMenuStrip.TabIndex = 47;
            this.mainMenuStrip.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveToolStripMenuItem,
            this.toolStripSeparator1,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(44, 24);
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Enabled = false;
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Size = new System.Drawing.Size(109, 24);
            this.saveToolStripMenuItem.Text = "&Save";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(106, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(109, 24);
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // OptionToolStripMenuItem
            // 
            this.OptionToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.threadToolStripMenuItem,
            this.notifyToolStripMenuItem});
            this.OptionToolStripMenuItem.Name = "OptionToolStripMenuItem";
            this.OptionToolStripMenuItem.Size = new System.Drawing.Size(67, 24);
            this.OptionToolStripMenuItem.Text = "&Option";
            // 
            // threadToolStripMenuItem
            // 
            this.threadToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.highToolStripMenuItem,
            this.aNormalToolStripMenuItem,
            this.normalToolStripMenuItem,
            this.bNormalToolStripMenuItem,
            this.LowToolStripMenuItem});
            this.threadToolStripMenuItem.Name = "threadToolStripMenuItem";
            this.threadToolStripMenuItem.Size = new System.Drawing.Size(178, 24);
            this.threadToolStripMenuItem.Text = "Process &Priority";
            // 
            // highToolStripMenuItem
            // 
            this.highToolStripMenuItem.Name = "highToolStripMenuItem";
            this.highToolStripMenuItem.Size = new System.Drawing.Size(175, 24);
            this.highToolStripMenuItem.Text = "&High";
            this.highToolStripMenuItem.Click += new System.EventHandler(this.highToolStripMenuItem_Click);
            // 
            // aNormalToolStripMenuItem
            // 
            this.aNormalToolStripMenuItem.Name = "aNormalToolStripMenuItem";
            this.aNormalToolStripMenuItem.Size = new System.Drawing.Size(175, 24);
            this.aNormalToolStripMenuItem.Text = "&Above Normal";
            this.aNormalToolStripMenuItem.Click += new System.EventHandler(this.aNormalToolStripMenuItem_Click);
            // 
            // normalToolStripMenuItem
            // 
            this.normalToolStripMenuItem.Name = "normalToolStripMenuItem";
            this.normalToolStripMenuItem.Size = new System.Drawing.Size(175, 24);
            this.normalToolStripMenuItem.Text = "&Normal";
            this.normalToolStripMenuItem.Click += new System.EventHandler(this.normalToolStripMenuItem_Click);
            // 
            // bNormalToolStripMenuItem
            // 
            this.bNormalToolStripMenuItem.Name = "bNormalToolStripMenuItem";
            this.bNormalToolStripMenuItem.Size = new System.Drawing.Size(175, 24);
            this.bNormalToolStripMenuItem.Text = "&Below Normal";
            this.bNormalToolStripMenuItem.Click += new System.EventHandler(this.bNormalToolStripMenuItem_Click);
            // 
            // LowToolStripMenuItem
            // 
            this.LowToolStripMenuItem.Checked = true;
            this.LowToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.LowToolStripMenuItem.Name = "LowToolStripMenuItem";
            this.LowToolStripMenuItem.Size = new System.Drawing.Size(175, 24);
            this.LowToolStripMenuItem.Text = "&Low";
            this.LowToolStripMenuItem.Click += new System.EventHandler(this.LowToolStripMenuItem_Click);
            // 
            // notifyToolStripMenuItem
            // 
            this.notifyToolStripMenuItem.Checked = true;
            this.notifyToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.notifyToolStripMenuItem.Name = "notifyToolStripMenuItem";
            this.notifyToolStripMenuItem.Size = new System.Drawing.Size(178, 24);
            this.notifyToolStripMenuItem.Text = "Play &Sounds";
            this.notifyToolStripMenuItem.Click += new System.EventHandler(this.notifyToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(53, 24);
            this.helpToolStripMenuItem.Text = "&Help";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(152, 24);
            this.aboutToolStripMenuItem.Text = "&About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // pictureSaveFileDialog
            // 
            this.pictureSaveFileDialog.Filter = "JPEG Image|*.jpg";
            this.pictureSaveFileDialog.Title = "Save as Image File";
            // 
            // rotationLabel
            // 
            this.rotationLabel.AutoSize = true;
            this.rotationLabel.Location = new System.Drawing.Point(8, 187);
            this.rotationLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.rotationLabel.Name = "rotationLabel";
            this.rotationLabel.Size = new System.Drawing.Size(98, 17);
            this.rotationLabel.TabIndex = 48;
            this.rotationLabel.Text = "Color Rotation";
            // 
            // rotationTrackBar
            // 
            this.rotationTrackBar.LargeChange = 1;
            this.rotationTrackBar.Location = new System.Drawing.Point(8, 207);
            this.rotationTrackBar.Margin = new System.Windows.Forms.Padding(4);
            this.rotationTrackBar.Maximum = 255;
            this.rotationTrackBar.Name = "rotationTrackBar";
            this.rotationTrackBar.Size = new System.Drawing.Size(432, 56);
            this.rotationTrackBar.TabIndex = 49;
            this.rotationTrackBar.Scroll += new System.EventHandler(this.rotationTrackBar_Scroll);
            // 
            // rotationDegreeLabel
            // 
            this.rotationDegreeLabel.AutoSize = true;
            this.rotationDegreeLabel.Location = new System.Drawing.Point(117, 187);
            this.rotationDegreeLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.rotationDegreeLabel.Name = "rotationDegreeLabel";
            this.rotationDegreeLabel.Size = new System.Drawing.Size(16, 17);
            this.rotationDegreeLabel.TabIndex = 50;
            this.rotationDegreeLabel.Text = "0";
            // 
            // functionsButton
            // 
            this.functionsButton.Location = new System.Drawing.Point(325, 159);
            this.functionsButton.Margin = new System.Windows.Forms.Padding(4);
            this.functionsButton.Name = "functionsButton";
            this.functionsButton.Size = new System.Drawing.Size(115, 30);
            this.functionsButton.TabIndex = 51;
            this.functionsButton.Text = "Functions";
            this.functionsButton.UseVisualStyleBackColor = true;
            this.functionsButton.Click += new System.EventHandler(this.functionsButton_Click);
            // 
            // presetsListView
            // 
            this.presetsListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.presetsListView.FullRowSelect = true;
            this.presetsListView.HideSelection = false;
            this.presetsListView.Location = new System.Drawing.Point(505, 90);
            this.presetsListView.Margin = new System.Windows.Forms.Padding(4);
            this.presetsListView.MultiSelect = false;
            this.presetsListView.Name = "presetsListView";
            this.presetsListView.Size = new System.Drawing.Size(357, 552);
            this.presetsListView.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.presetsListView.TabIndex = 53;
            this.presetsListView.UseCompatibleStateImageBehavior = false;
            this.presetsListView.View = System.Windows.Forms.View.Details;
            this.presetsListView.SelectedIndexChanged += new System.EventHandler(this.presetsListView_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Preset Name";
            this.columnHeader1.Width = 102;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Description";
            this.columnHeader2.Width = 148;
            // 
            // saveButton
            // 
            this.saveButton.Location = new System.Drawing.Point(504, 53);
            this.saveButton.Margin = new System.Windows.Forms.Padding(4);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(115, 30);
            this.saveButton.TabIndex = 54;
            this.saveButton.Text = "Save";
            this.saveButton.UseVisualStyleBackColor = true;
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // saveAsButton
            // 
            this.saveAsButton.Location = new System.Drawing.Point(627, 53);
            this.saveAsButton.Margin = new System.Windows.Forms.Padding(4);
            this.saveAsButton.Name = "saveAsButton";
            this.saveAsButton.Size = new System.Drawing.Size(115, 30);
            this.saveAsButton.TabIndex = 55;
            this.saveAsButton.Text = "Save As";
            this.saveAsButton.UseVisualStyleBackColor = true;
            this.saveAsButton.Click += new System.EventHandler(this.saveAsButton_Click);
            // 
            // removeButton
            // 
            this.removeButton.Location = new System.Drawing.Point(749, 53);
            this.removeButton.Margin = new System.Windows.Forms.Padding(4);
            this.removeButton.Name = "removeButton";
            this.removeButton.Size = new System.Drawing.Size(115, 30);
            this.removeButton.TabIndex = 56;
            this.removeButton.Text = "Delete";
            this.removeButton.UseVisualStyleBackColor = true;
            this.removeButton.Click += new System.EventHandler(this.removeButton_Click);
            // 
            // presetsLabel
            // 
            this.presetsLabel.AutoSize = true;
            this.presetsLabel.Location = new System.Drawing.Point(501, 33);
            this.presetsLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.presetsLabel.Name = "presetsLabel";
            this.presetsLabel.Size = new System.Drawing.Size(56, 17);
            this.presetsLabel.TabIndex = 57;
            this.presetsLabel.Text = "Presets";
            // 
            // palettePictureBox
            // 
            this.palettePictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.palettePictureBox.Location = new System.Drawing.Point(8, 68);
            this.palettePictureBox.Margin = new System.Windows.Forms.Padding(4);
            this.palettePictureBox.Name = "palettePictureBox";
            this.palettePictureBox.Size = new System.Drawing.Size(432, 37);
            this.palettePictureBox.TabIndex = 14;
            this.palettePictureBox.TabStop = false;
            // 
            // loadingLabel
            // 
            this.loadingLabel.AutoSize = true;
            this.loadingLabel.Location = new System.Drawing.Point(652, 646);
            this.loadingLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.loadingLabel.Name = "loadingLabel";
            this.loadingLabel.Size = new System.Drawing.Size(75, 17);
            this.loadingLabel.TabIndex = 58;
            this.loadingLabel.Text = "Loading ...";
            this.loadingLabel.Visible = false;
            // 
            // percentLabel
            // 
            this.percentLabel.AutoSize = true;
            this.percentLabel.Location = new System.Drawing.Point(448, 102);
            this.percentLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.percentLabel.Name = "percentLabel";
            this.percentLabel.Size = new System.Drawing.Size(20, 17);
            this.percentLabel.TabIndex = 59;
            this.percentLabel.Text = "%";
            // 
            // memSizeLabel
            // 
            this.memSizeLabel.AutoSize = true;
            this.memSizeLabel.Location = new System.Drawing.Point(147, 166);
            this.memSizeLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.memSizeLabel.Name = "memSizeLabel";
            this.memSizeLabel.Size = new System.Drawing.Size(39, 17);
            this.memSizeLabel.TabIndex = 60;
            this.memSizeLabel.Text = "Size:";
            // 
            // colorPaletteGroupBox
            // 
            this.colorPaletteGroupBox.Controls.Add(this.randomPaletteButton);
            this.colorPaletteGroupBox.Controls.Add(this.palettePictureBox);
            this.colorPaletteGroupBox.Controls.Add(this.maxColorLabel);
            this.colorPaletteGroupBox.Controls.Add(this.nodesQtyLabel);
            this.colorPaletteGroupBox.Controls.Add(this.nodesQtyTextBox);
            this.colorPaletteGroupBox.Controls.Add(this.smoothLabel);
            this.colorPaletteGroupBox.Controls.Add(this.smoothTextBox);
            this.colorPaletteGroupBox.Controls.Add(this.maxColorTextBox);
            this.colorPaletteGroupBox.Controls.Add(this.rotationLabel);
            this.colorPaletteGroupBox.Controls.Add(this.rotationTrackBar);
            this.colorPaletteGroupBox.Controls.Add(this.rotationDegreeLabel);
            this.colorPaletteGroupBox.Location = new System.Drawing.Point(16, 236);
            this.colorPaletteGroupBox.Margin = new System.Windows.Forms.Padding(4);
            this.colorPaletteGroupBox.Name = "colorPaletteGroupBox";
            this.colorPaletteGroupBox.Padding = new System.Windows.Forms.Padding(4);
            this.colorPaletteGroupBox.Size = new System.Drawing.Size(477, 265);
            this.colorPaletteGroupBox.TabIndex = 61;
            this.colorPaletteGroupBox.TabStop = false;
            this.colorPaletteGroupBox.Text = "Color Palette";
            // 
            // imageGroupBox
            // 
            this.imageGroupBox.Controls.Add(this.createImageButton);
            this.imageGroupBox.Controls.Add(this.coloringProgressBar);
            this.imageGroupBox.Controls.Add(this.coloringProgressLabel);
            this.imageGroupBox.Controls.Add(this.gammaLabel);
            this.imageGroupBox.Controls.Add(this.gammaTextBox);
            this.imageGroupBox.Controls.Add(this.vibrancyLabel);
            this.imageGroupBox.Controls.Add(this.vibrancyTextBox);
            this.imageGroupBox.Controls.Add(this.brightnessLabel);
            this.imageGroupBox.Controls.Add(this.brightnessTextBox);
            this.imageGroupBox.Location = new System.Drawing.Point(16, 508);
            this.imageGroupBox.Margin = new System.Windows.Forms.Padding(4);
            this.imageGroupBox.Name = "imageGroupBox";
            this.imageGroupBox.Padding = new System.Windows.Forms.Padding(4);
            this.imageGroupBox.Size = new System.Drawing.Size(477, 134);
            this.imageGroupBox.TabIndex = 62;
            this.imageGroupBox.TabStop = false;
            this.imageGroupBox.Text = "Image Creation";
            // 
            // drawGroupBox
            // 
            this.drawGroupBox.Controls.Add(this.btnCompile);
            this.drawGroupBox.Controls.Add(this.drawingProgressBar);
            this.drawGroupBox.Controls.Add(this.drawingProgressLabel);
            this.drawGroupBox.Controls.Add(this.memSizeLabel);
            this.drawGroupBox.Controls.Add(this.widthLabel);
            this.drawGroupBox.Controls.Add(this.percentLabel);
            this.drawGroupBox.Controls.Add(this.widthTextBox);
            this.drawGroupBox.Controls.Add(this.heightLabel);
            this.drawGroupBox.Controls.Add(this.heightTextBox);
            this.drawGroupBox.Controls.Add(this.oversamplingLabel);
            this.drawGroupBox.Controls.Add(this.oversamplingTextBox);
            this.drawGroupBox.Controls.Add(this.randomSeedLabel);
            this.drawGroupBox.Controls.Add(this.randomSeedTextBox);
            this.drawGroupBox.Controls.Add(this.functionsButton);
            this.drawGroupBox.Controls.Add(this.centerXLabel);
            this.drawGroupBox.Controls.Add(this.zoomTextBox);
            this.drawGroupBox.Controls.Add(this.centerXTextBox);
            this.drawGroupBox.Controls.Add(this.zoomLabel);
            this.drawGroupBox.Controls.Add(this.centerYLabel);
            this.drawGroupBox.Controls.Add(this.motionBlurTextBox);
            this.drawGroupBox.Controls.Add(this.centerYTextBox);
            this.drawGroupBox.Controls.Add(this.motionBlurLabel);
            this.drawGroupBox.Controls.Add(this.qualityLabel);
            this.drawGroupBox.Controls.Add(this.qualityTextBox);
            this.drawGroupBox.Location = new System.Drawing.Point(16, 33);
            this.drawGroupBox.Margin = new System.Windows.Forms.Padding(4);
            this.drawGroupBox.Name = "drawGroupBox";
            this.drawGroupBox.Padding = new System.Windows.Forms.Padding(4);
            this.drawGroupBox.Size = new System.Drawing.Size(477, 196);
            this.drawGroupBox.TabIndex = 63;
            this.drawGroupBox.TabStop = false;
            this.drawGroupBox.Text = "Fractal Creation";
            // 
            // presetsDataSet
            // 
            this.presetsDataSet.DataSetName = "presetsDataSet";
            this.presetsDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(872, 671);
            this.Controls.Add(this.drawGroupBox);
            this.Controls.Add(this.imageGroupBox);
            this.Controls.Add(this.colorPaletteGroupBox);
            this.Controls.Add(this.loadingLabel);
            this.Controls.Add(this.presetsLabel);
            this.Controls.Add(this.removeButton);
            this.Controls.Add(this.saveAsButton);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.presetsListView);
            this.Controls.Add(this.mainMenuStrip);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.mainMenuStrip;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.Text = "Wonderland 1.2";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.mainMenuStrip.ResumeLayout(false);
            this.mainMenuStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rotationTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.palettePictureBox)).EndInit();
            this.colorPaletteGroupBox.ResumeLayout(false);
            this.colorPaletteGroupBox.PerformLayout();
            this.imageGroupBox.ResumeLayout(false);
            this.imageGroupBox.PerformLayout();
            this.drawGroupBox.ResumeLayout(false);
            this.drawGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.presetsDataSet)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }

}
