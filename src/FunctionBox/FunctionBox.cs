/*
 * A WinForms user control that edits an array of FunctionParameters in place and asks its owner
 * for a new preview after every accepted edit. The owner sets FunctionsParameters and
 * VariationsNames, handles OnNeedRender by rendering with the given functions, centre and zoom,
 * and hands the result back through Thumbnail and ProgressPercent. Selecting a list entry copies
 * that function's values into the text boxes; leaving an edited box checks it and copies every box
 * back into the selected function and the preview fields. The held array is the one the owner
 * passed in until Add or Remove replaces it with a new copy, and OK and Cancel both hand out
 * whichever array is held at that moment.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FunctionBox
{
    /// <summary>
    /// Edits a list of affine functions: the user picks a function, adds or removes one, and
    /// changes its coefficients, colour, weight and variation, and the preview's centre and zoom.
    /// Every accepted change raises OnNeedRender, so the owner can render a new Thumbnail.
    /// </summary>
    public class FunctionBox : UserControl
    {
        public delegate void ButtonClicked(object sender, FunctionParameters[] parameters);
        /// <summary>
        /// x and y are the preview centre and zoom its scale, taken from the Center X, Center Y and
        /// Zoom boxes.
        /// </summary>
        public delegate void NeedRender(object sender, FunctionParameters[] parameters, double x, double y, double zoom);

        public event ButtonClicked OnOkButtonClick;
        public event ButtonClicked OnCancelButtonClick;
        public event NeedRender OnNeedRender;

        /// <summary>
        /// Starts empty rather than null, so SelectedFunction, Add and RefreshFunctionsList work
        /// before the owner sets any functions.
        /// </summary>
        private FunctionParameters[] functionsParameters = new FunctionParameters[0];
        private string[] variationsNames;
        /// <summary>
        /// The preview centre and zoom are re-read from their text boxes on every accepted edit and
        /// sent with each render request.
        /// </summary>
        private double previewX = 0;
        private double previewY = 0;
        private double previewZoom = 1;

        private System.ComponentModel.IContainer components = null;
        private ListBox functionsListBox;
        private Button addButton;
        private Button removeButton;
        private Label variationLabel;
        private ComboBox variationComboBox;
        private PictureBox thumbnailPictureBox;
        private ProgressBar previewProgressBar;
        private Button okButton;
        private Button cancelButton;
        private Label aLabel;
        private TextBox aTextBox;
        private Label bLabel;
        private TextBox bTextBox;
        private Label cLabel;
        private TextBox cTextBox;
        private Label dLabel;
        private TextBox dTextBox;
        private Label eLabel;
        private TextBox eTextBox;
        private Label fLabel;
        private TextBox fTextBox;
        private Label colorLabel;
        private TextBox colorTextBox;
        private Label weightLabel;
        private TextBox weightTextBox;
        private Label xLabel;
        private TextBox xTextBox;
        private Label yLabel;
        private TextBox yTextBox;
        private Label zoomLabel;
        private TextBox zoomTextBox;

        public FunctionBox()
        {
            InitializeComponent();
            // The validating handler parses these three boxes on every accepted edit, so they must
            // hold numbers from the start.
            this.xTextBox.Text = previewX.ToString();
            this.yTextBox.Text = previewY.ToString();
            this.zoomTextBox.Text = previewZoom.ToString();
        }

        /// <summary>
        /// Setting the functions lists them, selects the first one and asks for a new preview.
        /// </summary>
        public FunctionParameters[] FunctionsParameters
        {
            get { return functionsParameters; }
            set
            {
                // The reference is stored, not copied, so accepted edits change the owner's own
                // FunctionParameters objects.
                functionsParameters = value;
                // With an empty array, Math.Min(0, -1) gives -1, so nothing is selected and the
                // text boxes keep their old text.
                RefreshFunctionsList(0);
                RaiseNeedRender();
            }
        }

        public string[] VariationsNames
        {
            get { return variationsNames; }
            set
            {
                variationsNames = value;
                this.variationComboBox.Items.Clear();
                if (variationsNames != null)
                    this.variationComboBox.Items.AddRange(variationsNames);
                // Clearing the items drops the combo's selection, so the selected function's
                // variation is shown again.
                ShowSelectedFunction();
            }
        }

        public int ProgressPercent
        {
            get { return this.previewProgressBar.Value; }
            // ProgressBar throws for values outside its Minimum..Maximum range, 0..100 unless
            // changed.
            set { this.previewProgressBar.Value = value; }
        }

        public Image Thumbnail
        {
            get { return this.thumbnailPictureBox.Image; }
            set { this.thumbnailPictureBox.Image = value; }
        }

        private FunctionParameters SelectedFunction
        {
            get
            {
                // SelectedIndex is -1 when the list is empty or nothing is selected.
                if (this.functionsListBox.SelectedIndex < 0)
                    return null;
                return functionsParameters[this.functionsListBox.SelectedIndex];
            }
        }

        private void RaiseNeedRender()
        {
            if (OnNeedRender != null)
                OnNeedRender(this, functionsParameters, previewX, previewY, previewZoom);
        }

        /// <summary>
        /// Lists the functions as "Function 1", "Function 2", ... and selects the given one, or the
        /// last when it is past the end.
        /// </summary>
        private void RefreshFunctionsList(int selectedIndex)
        {
            this.functionsListBox.Items.Clear();
            for (int i = 0; i < functionsParameters.Length; i++)
                this.functionsListBox.Items.Add("Function " + (i + 1));
            // Removing index 2 of three leaves two functions, and Math.Min(2, 1) = 1 selects the
            // new last one; an empty list gives -1.
            this.functionsListBox.SelectedIndex = Math.Min(selectedIndex, functionsParameters.Length - 1);
            // Setting SelectedIndex raises SelectedIndexChanged only when the index changes, so
            // this call also covers an unchanged index.
            ShowSelectedFunction();
        }

        private void ShowSelectedFunction()
        {
            FunctionParameters function = SelectedFunction;
            if (function == null)
                return;
            this.aTextBox.Text = function.coefficients.a.ToString();
            this.bTextBox.Text = function.coefficients.b.ToString();
            this.cTextBox.Text = function.coefficients.c.ToString();
            this.dTextBox.Text = function.coefficients.d.ToString();
            this.eTextBox.Text = function.coefficients.e.ToString();
            this.fTextBox.Text = function.coefficients.f.ToString();
            this.colorTextBox.Text = function.color.ToString();
            this.weightTextBox.Text = function.weight.ToString();
            // An index past the combo's items, as before VariationsNames is set, leaves the combo
            // showing its previous choice.
            if (function.variation < this.variationComboBox.Items.Count)
                this.variationComboBox.SelectedIndex = function.variation;
        }

        private void functionsListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowSelectedFunction();
        }

        private void addButton_Click(object sender, EventArgs e)
        {
            // The array is rebuilt because arrays can't grow; the new function has zero colour,
            // variation and weight.
            List<FunctionParameters> functions = new List<FunctionParameters>(functionsParameters);
            functions.Add(new FunctionParameters());
            functionsParameters = functions.ToArray();
            RefreshFunctionsList(functionsParameters.Length - 1);
            RaiseNeedRender();
        }

        private void removeButton_Click(object sender, EventArgs e)
        {
            // Remove does nothing when no function is selected.
            int selectedIndex = this.functionsListBox.SelectedIndex;
            if (selectedIndex < 0)
                return;
            List<FunctionParameters> functions = new List<FunctionParameters>(functionsParameters);
            functions.RemoveAt(selectedIndex);
            functionsParameters = functions.ToArray();
            // Keeping the index selects the function that moved up into the gap, or the new last
            // one when the last was removed.
            RefreshFunctionsList(selectedIndex);
            RaiseNeedRender();
        }

        /// <summary>
        /// A text the user changed is refused, and keeps the focus, unless it is a number; an
        /// accepted change is stored and asks for a new preview.
        /// </summary>
        private void valueTextBox_Validating(object sender, CancelEventArgs e)
        {
            TextBox textBox = (TextBox)sender;
            // Only a box the user edited is checked and stored; tabbing through untouched boxes
            // raises no render.
            if (!textBox.Modified)
                return;
            try
            {
                // Parsed with the current culture's number format; the value itself is read again
                // below.
                Convert.ToDouble(textBox.Text);
            }
            catch
            {
                MessageBox.Show("Please enter a number", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                // Cancelling keeps the focus in the box until it holds a number; the Cancel button
                // skips validation, so it still works.
                e.Cancel = true;
                return;
            }
            // Cleared so leaving the same box again without typing doesn't store and render a
            // second time.
            textBox.Modified = false;

            // One handler serves all eleven numeric boxes, so it reads every box, not just the
            // sender, and stores them all.
            previewX = Convert.ToDouble(this.xTextBox.Text);
            previewY = Convert.ToDouble(this.yTextBox.Text);
            previewZoom = Convert.ToDouble(this.zoomTextBox.Text);
            // With no function selected only the centre and zoom are stored, but a render is still
            // requested.
            FunctionParameters function = SelectedFunction;
            if (function != null)
            {
                function.coefficients.a = Convert.ToDouble(this.aTextBox.Text);
                function.coefficients.b = Convert.ToDouble(this.bTextBox.Text);
                function.coefficients.c = Convert.ToDouble(this.cTextBox.Text);
                function.coefficients.d = Convert.ToDouble(this.dTextBox.Text);
                function.coefficients.e = Convert.ToDouble(this.eTextBox.Text);
                function.coefficients.f = Convert.ToDouble(this.fTextBox.Text);
                function.color = Convert.ToDouble(this.colorTextBox.Text);
                function.weight = Convert.ToDouble(this.weightTextBox.Text);
            }
            RaiseNeedRender();
        }

        /// <summary>
        /// SelectionChangeCommitted fires only for user choices, so ShowSelectedFunction setting
        /// the combo doesn't write back here.
        /// </summary>
        private void variationComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            FunctionParameters function = SelectedFunction;
            if (function == null)
                return;
            // The combo position is stored as the variation number, so VariationsNames must be in
            // variation-number order.
            function.variation = this.variationComboBox.SelectedIndex;
            RaiseNeedRender();
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // The OK button causes validation, so an edit pending in the focused box is checked
            // and stored before this runs.
            if (OnOkButtonClick != null)
                OnOkButtonClick(this, functionsParameters);
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            // Edits already accepted stay in the objects, since they were changed in place; only
            // text still being typed is dropped.
            if (OnCancelButtonClick != null)
                OnCancelButtonClick(this, functionsParameters);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wires the list selection, Add, Remove, variation commit, the Validating events of the
        /// eleven numeric boxes, and OK and Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.functionsListBox = new System.Windows.Forms.ListBox();
            this.addButton = new System.Windows.Forms.Button();
            this.removeButton = new System.Windows.Forms.Button();
            this.variationLabel = new System.Windows.Forms.Label();
            this.variationComboBox = new System.Windows.Forms.ComboBox();
            this.thumbnailPictureBox = new System.Windows.Forms.PictureBox();
            this.previewProgressBar = new System.Windows.Forms.ProgressBar();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.aLabel = new System.Windows.Forms.Label();
            this.aTextBox = new System.Windows.Forms.TextBox();
            this.bLabel = new System.Windows.Forms.Label();
            this.bTextBox = new System.Windows.Forms.TextBox();
            this.cLabel = new System.Windows.Forms.Label();
            this.cTextBox = new System.Windows.Forms.TextBox();
            this.dLabel = new System.Windows.Forms.Label();
            this.dTextBox = new System.Windows.Forms.TextBox();
            this.eLabel = new System.Windows.Forms.Label();
            this.eTextBox = new System.Windows.Forms.TextBox();
            this.fLabel = new System.Windows.Forms.Label();
            this.fTextBox = new System.Windows.Forms.TextBox();
            this.colorLabel = new System.Windows.Forms.Label();
            this.colorTextBox = new System.Windows.Forms.TextBox();
            this.weightLabel = new System.Windows.Forms.Label();
            this.weightTextBox = new System.Windows.Forms.TextBox();
            this.xLabel = new System.Windows.Forms.Label();
            this.xTextBox = new System.Windows.Forms.TextBox();
            this.yLabel = new System.Windows.Forms.Label();
            this.yTextBox = new System.Windows.Forms.TextBox();
            this.zoomLabel = new System.Windows.Forms.Label();
            this.zoomTextBox = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.thumbnailPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // functionsListBox
            // 
            this.functionsListBox.Location = new System.Drawing.Point(8, 8);
            this.functionsListBox.Name = "functionsListBox";
            this.functionsListBox.Size = new System.Drawing.Size(130, 264);
            this.functionsListBox.TabIndex = 0;
            this.functionsListBox.SelectedIndexChanged += new System.EventHandler(this.functionsListBox_SelectedIndexChanged);
            // 
            // addButton
            // 
            this.addButton.Location = new System.Drawing.Point(8, 282);
            this.addButton.Name = "addButton";
            this.addButton.Size = new System.Drawing.Size(62, 25);
            this.addButton.TabIndex = 1;
            this.addButton.Text = "Add";
            this.addButton.UseVisualStyleBackColor = true;
            this.addButton.Click += new System.EventHandler(this.addButton_Click);
            // 
            // removeButton
            // 
            this.removeButton.Location = new System.Drawing.Point(76, 282);
            this.removeButton.Name = "removeButton";
            this.removeButton.Size = new System.Drawing.Size(62, 25);
            this.removeButton.TabIndex = 2;
            this.removeButton.Text = "Remove";
            this.removeButton.UseVisualStyleBackColor = true;
            this.removeButton.Click += new System.EventHandler(this.removeButton_Click);
            // 
            // variationLabel
            // 
            this.variationLabel.AutoSize = true;
            this.variationLabel.Location = new System.Drawing.Point(150, 141);
            this.variationLabel.Name = "variationLabel";
            this.variationLabel.Text = "Variation";
            // 
            // variationComboBox
            // 
            this.variationComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.variationComboBox.Location = new System.Drawing.Point(205, 138);
            this.variationComboBox.Name = "variationComboBox";
            this.variationComboBox.Size = new System.Drawing.Size(165, 21);
            this.variationComboBox.TabIndex = 9;
            this.variationComboBox.SelectionChangeCommitted += new System.EventHandler(this.variationComboBox_SelectionChangeCommitted);
            // 
            // thumbnailPictureBox
            // 
            this.thumbnailPictureBox.BackColor = System.Drawing.Color.Black;
            this.thumbnailPictureBox.Location = new System.Drawing.Point(480, 8);
            this.thumbnailPictureBox.Name = "thumbnailPictureBox";
            this.thumbnailPictureBox.Size = new System.Drawing.Size(100, 100);
            this.thumbnailPictureBox.TabStop = false;
            // 
            // previewProgressBar
            // 
            this.previewProgressBar.Location = new System.Drawing.Point(480, 114);
            this.previewProgressBar.Name = "previewProgressBar";
            this.previewProgressBar.Size = new System.Drawing.Size(100, 10);
            // 
            // aLabel
            // 
            this.aLabel.AutoSize = true;
            this.aLabel.Location = new System.Drawing.Point(150, 31);
            this.aLabel.Name = "aLabel";
            this.aLabel.Text = "a";
            // 
            // aTextBox
            // 
            this.aTextBox.Location = new System.Drawing.Point(165, 28);
            this.aTextBox.Name = "aTextBox";
            this.aTextBox.Size = new System.Drawing.Size(70, 20);
            this.aTextBox.TabIndex = 10;
            this.aTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.valueTextBox_Validating);
            // 
            // bLabel
            // 
            this.bLabel.AutoSize = true;
            this.bLabel.Location = new System.Drawing.Point(260, 31);
            this.bLabel.Name = "bLabel";
            this.bLabel.Text = "b";
            // 
            // bTextBox
            // 
            this.bTextBox.Location = new System.Drawing.Point(275, 28);
            this.bTextBox.Name = "bTextBox";
            this.bTextBox.Size = new System.Drawing.Size(70, 20);
            this.bTextBox.TabIndex = 11;
            this.bTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.valueTextBox_Validating);
            // 
            // cLabel
            // 
            this.cLabel.AutoSize = true;
            this.cLabel.Location = new System.Drawing.Point(370, 31);
            this.cLabel.Name = "cLabel";
            this.cLabel.Text = "c";
            // 
            // cTextBox
            // 
            this.cTextBox.Location = new System.Drawing.Point(385, 28);
            this.cTextBox.Name = "cTextBox";
            this.cTextBox.Size = new System.Drawing.Size(70, 20);
            this.cTextBox.TabIndex = 12;
            this.cTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.valueTextBox_Validating);
            // 
            // dLabel
            // 
            this.dLabel.AutoSize = true;
            this.dLabel.Location = new System.Drawing.Point(150, 61);
            this.dLabel.Name = "dLabel";
            this.dLabel.Text = "d";
            // 
            // dTextBox
            // 
            this.dTextBox.Location = new System.Drawing.Point(165, 58);
            this.dTextBox.Name = "dTextBox";
            this.dTextBox.Size = new System.Drawing.Size(70, 20);
            this.dTextBox.TabIndex = 13;
            this.dTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.valueTextBox_Validating);
            // 
            // eLabel
            // 
            this.eLabel.AutoSize = true;
            this.eLabel.Location = new System.Drawing.Point(260, 61);
            this.eLabel.Name = "eLabel";
            this.eLabel.Text = "e";
            // 
            // eTextBox
            // 
            this.eTextBox.Location = new System.Drawing.Point(275, 58);
            this.eTextBox.Name = "eTextBox";
            this.eTextBox.Size = new System.Drawing.Size(70, 20);
            this.eTextBox.TabIndex = 14;
            this.eTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.valueTextBox_Validating);
            // 
            // fLabel
            // 
            this.fLabel.AutoSize = true;
            this.fLabel.Location = new System.Drawing.Point(370, 61);
            this.fLabel.Name = "fLabel";
            this.fLabel.Text = "f";
            // 
            // fTextBox
            // 
            this.fTextBox.Location = new System.Drawing.Point(385, 58);
            this.fTextBox.Name = "fTextBox";
            this.fTextBox.Size = new System.Drawing.Size(70, 20);
            this.fTextBox.TabIndex = 15;
            this.fTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.valueTextBox_Validating);
            // 
            // colorLabel
            // 
            this.colorLabel.AutoSize = true;
            this.colorLabel.Location = new System.Drawing.Point(150, 101);
            this.colorLabel.Name = "colorLabel";
            this.colorLabel.Text = "Color";
            // 
            // colorTextBox
            // 
            this.colorTextBox.Location = new System.Drawing.Point(205, 98);
            this.colorTextBox.Name = "colorTextBox";
            this.colorTextBox.Size = new System.Drawing.Size(70, 20);
            this.colorTextBox.TabIndex = 16;
            this.colorTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.valueTextBox_Validating);
            // 
            // weightLabel
            // 
            this.weightLabel.AutoSize = true;
            this.weightLabel.Location = new System.Drawing.Point(300, 101);
            this.weightLabel.Name = "weightLabel";
            this.weightLabel.Text = "Weight";
            // 
            // weightTextBox
            // 
            this.weightTextBox.Location = new System.Drawing.Point(355, 98);
            this.weightTextBox.Name = "weightTextBox";
            this.weightTextBox.Size = new System.Drawing.Size(70, 20);
            this.weightTextBox.TabIndex = 17;
            this.weightTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.valueTextBox_Validating);
            // 
            // xLabel
            // 
            this.xLabel.AutoSize = true;
            this.xLabel.Location = new System.Drawing.Point(420, 163);
            this.xLabel.Name = "xLabel";
            this.xLabel.Text = "Center X";
            // 
            // xTextBox
            // 
            this.xTextBox.Location = new System.Drawing.Point(490, 160);
            this.xTextBox.Name = "xTextBox";
            this.xTextBox.Size = new System.Drawing.Size(70, 20);
            this.xTextBox.TabIndex = 18;
            this.xTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.valueTextBox_Validating);
            // 
            // yLabel
            // 
            this.yLabel.AutoSize = true;
            this.yLabel.Location = new System.Drawing.Point(420, 193);
            this.yLabel.Name = "yLabel";
            this.yLabel.Text = "Center Y";
            // 
            // yTextBox
            // 
            this.yTextBox.Location = new System.Drawing.Point(490, 190);
            this.yTextBox.Name = "yTextBox";
            this.yTextBox.Size = new System.Drawing.Size(70, 20);
            this.yTextBox.TabIndex = 19;
            this.yTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.valueTextBox_Validating);
            // 
            // zoomLabel
            // 
            this.zoomLabel.AutoSize = true;
            this.zoomLabel.Location = new System.Drawing.Point(420, 223);
            this.zoomLabel.Name = "zoomLabel";
            this.zoomLabel.Text = "Zoom";
            // 
            // zoomTextBox
            // 
            this.zoomTextBox.Location = new System.Drawing.Point(490, 220);
            this.zoomTextBox.Name = "zoomTextBox";
            this.zoomTextBox.Size = new System.Drawing.Size(70, 20);
            this.zoomTextBox.TabIndex = 20;
            this.zoomTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.valueTextBox_Validating);
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(424, 282);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 25);
            this.okButton.TabIndex = 21;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.CausesValidation = false;
            this.cancelButton.Location = new System.Drawing.Point(505, 282);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 25);
            this.cancelButton.TabIndex = 22;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // FunctionBox
            // 
            this.Controls.Add(this.functionsListBox);
            this.Controls.Add(this.addButton);
            this.Controls.Add(this.removeButton);
            this.Controls.Add(this.variationLabel);
            this.Controls.Add(this.variationComboBox);
            this.Controls.Add(this.thumbnailPictureBox);
            this.Controls.Add(this.previewProgressBar);
            this.Controls.Add(this.aLabel);
            this.Controls.Add(this.aTextBox);
            this.Controls.Add(this.bLabel);
            this.Controls.Add(this.bTextBox);
            this.Controls.Add(this.cLabel);
            this.Controls.Add(this.cTextBox);
            this.Controls.Add(this.dLabel);
            this.Controls.Add(this.dTextBox);
            this.Controls.Add(this.eLabel);
            this.Controls.Add(this.eTextBox);
            this.Controls.Add(this.fLabel);
            this.Controls.Add(this.fTextBox);
            this.Controls.Add(this.colorLabel);
            this.Controls.Add(this.colorTextBox);
            this.Controls.Add(this.weightLabel);
            this.Controls.Add(this.weightTextBox);
            this.Controls.Add(this.xLabel);
            this.Controls.Add(this.xTextBox);
            this.Controls.Add(this.yLabel);
            this.Controls.Add(this.yTextBox);
            this.Controls.Add(this.zoomLabel);
            this.Controls.Add(this.zoomTextBox);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.Name = "FunctionBox";
            this.Size = new System.Drawing.Size(600, 337);
            ((System.ComponentModel.ISupportInitialize)(this.thumbnailPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
