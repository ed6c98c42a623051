/*
 * Dialog in which the user picks one operation on a logo image file: import a picture, create an
 * empty logo, delete it, or copy it to or from a second file. Each radio handler records the
 * operation, clears the confirmation box and calls UpdateButtons, which rebuilds enabled states,
 * the description, the confirmation text and whether OK is allowed. Browsing loads the chosen
 * picture, fits its millimetre size into the usable page area and sets the position limits and
 * height. A height change recomputes the X limit from the stored image ratio. After the dialog
 * closes, callers read Operation, Resolution, ImageFilename and the ImagePixel properties.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Quanotra.ShellPE
{
	public class LogoForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Label labelUnitHeight;
		private System.Windows.Forms.NumericUpDown numericUpDownHeight;
		private System.Windows.Forms.Label labelHeight;
		private System.Windows.Forms.RadioButton radioButtonImport;
		private System.Windows.Forms.RadioButton radioButtonCreate;
		private System.Windows.Forms.Label labelUnitPosX;
		private System.Windows.Forms.NumericUpDown numericUpDownPosX;
		private System.Windows.Forms.Label labelPosX;
		private System.Windows.Forms.Label labelUnitPosY;
		private System.Windows.Forms.NumericUpDown numericUpDownPosY;
		private System.Windows.Forms.Label labelPosY;
		private System.Windows.Forms.RadioButton radioButtonToDesktop;
		private System.Windows.Forms.RadioButton radioButtonFromDesktop;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.RichTextBox richTextDescription;
		private System.Windows.Forms.CheckBox checkBoxConfirmation;
		private System.Windows.Forms.Button buttonBrowse;
		private System.Windows.Forms.TextBox textBoxFilename;
		private System.Windows.Forms.Label labelFilename;
		private System.Windows.Forms.RadioButton radioButtonDelete;
		private System.Windows.Forms.CheckBox checkBox600dpi;
		/// <summary>
		/// Remains Cancel until a radio handler records a choice; while it is Cancel, UpdateButtons
		/// leaves action empty, so OK stays disabled.
		/// </summary>
		private Operations operation = Operations.Cancel;
		private System.ComponentModel.IContainer components = null;


		public enum Operations
		{
			Cancel = 0,
			Import = 1,
			CreateEmpty = 2,
			Delete = 3,
			ToDesktop = 4,
			FromDesktop = 5,
		}
		

		/// <summary>
		/// Both existence checks run once, here, so files created or removed while the dialog is
		/// open do not change the enabled options or the confirmation texts.
		/// </summary>
		public LogoForm(string logoInternalFilename, string logoDesktopFilename, int resolution)
		{
			this.logoInternalFilename = logoInternalFilename;
			this.logoDesktopFilename = logoDesktopFilename;
			// A value of 0 becomes 300. Any other value is kept as is; for example, 150 leaves the
			// 600 dpi box unchecked until it is toggled, and toggling snaps the value to 300 or
			// 600.
			this.resolution = resolution == 0 ? 300 : resolution;
			this.internalExisting = System.IO.File.Exists(this.logoInternalFilename);
			this.desktopExisting = System.IO.File.Exists(this.logoDesktopFilename);

			InitializeComponent();

			MainForm.SetFontRecursively(this, SystemFonts.MessageBoxFont);

			// These assignments run after InitializeComponent. Setting the height fires
			// numericUpDownHeight_ValueChanged, which returns at once because no image size has
			// been stored yet.
			this.numericUpDownPosX.Value = LogoForm.PageMmMargin;
			this.numericUpDownPosY.Value = LogoForm.PageMmMargin;
			this.numericUpDownHeight.Value = 25.0M;
			this.checkBox600dpi.Checked = (this.resolution == 600);

			// Delete and copy-to require the first file to exist, and copy-from requires the
			// second file.
			this.radioButtonDelete.Enabled = this.internalExisting;
			this.radioButtonToDesktop.Enabled = this.internalExisting;
			this.radioButtonFromDesktop.Enabled = this.desktopExisting;

			this.UpdateButtons();
		}

		private string logoInternalFilename;
		private string logoDesktopFilename;

		private bool internalExisting;
		private bool desktopExisting;
		private float imageWidth;
		private float imageHeight;
		private int resolution;

		public Operations Operation
		{
			get
			{
				return this.operation;
			}
		}

		public int Resolution
		{
			get
			{
				return this.resolution;
			}
		}

		/// <summary>
		/// Matches the designer minimum of the X and Y fields, so a field left at its minimum maps
		/// to a pixel offset of zero.
		/// </summary>
		public static int PageMmMargin
		{
			// Marge utilisée sur la droite et sur le bas ainsi que pour la colonne nouvelle taille (hors image).
			get
			{
				return 8;
			}
		}

		/// <summary>
		/// The width does not depend on the height field: 2300 px at 300 dpi and 4600 at 600. The
		/// multiplication comes first, so 150 dpi gives exactly 1150.
		/// </summary>
		public int ImagePixelWidth
		{
			get
			{
				int dpi300 = 2300;  // 21cm * 300 dpi/2.54cm = 2480; moins sur le bord ( 2480 - 2 * (300 / 2.54) * (LogoForm.PageMmMargin / 10) )
				return (dpi300 * this.resolution) / 300;
			}
		}

		/// <summary>
		/// The result is truncated, not rounded: 25 mm at 300 dpi is 25 × 300 / 25.4 ≈ 295.3, which
		/// gives 295.
		/// </summary>
		public int ImagePixelHeight
		{
			get
			{
				float value = (float) this.numericUpDownHeight.Value;
				return (int) LogoForm.MmToPixel(value, this.resolution);
			}
		}

		/// <summary>
		/// The offset is measured from the margin: 8 mm gives 0 px, and 30 mm at 300 dpi gives 22 ×
		/// 300 / 25.4 ≈ 259.8, which truncates to 259.
		/// </summary>
		public int ImagePixelPosX
		{
			get
			{
				float value = (float) (this.numericUpDownPosX.Value - LogoForm.PageMmMargin);
				return (int) LogoForm.MmToPixel(value, this.resolution);
			}
		}

		public int ImagePixelPosY
		{
			get
			{
				float value = (float) (this.numericUpDownPosY.Value - LogoForm.PageMmMargin);
				return (int) LogoForm.MmToPixel(value, this.resolution);
			}
		}

		public string ImageFilename
		{
			get
			{
				return this.textBoxFilename.Text;
			}
		}

		/// <summary>
		/// This is an exact float comparison with the height stored by buttonBrowse_Click. Before
		/// any image is loaded the stored height is 0, below the field's minimum of 2, so the
		/// result is false.
		/// </summary>
		public bool IsUnscaled
		{
			get
			{
				return (float) this.numericUpDownHeight.Value == this.imageHeight;
			}
		}

		/// <summary>
		/// Starts from all-disabled defaults, and only the branch for the current operation
		/// overrides them. OK needs three things: a visible confirmation area, a non-empty action,
		/// and either no confirmation text or a ticked box. For example, Import with no file chosen
		/// keeps OK disabled; once a file is chosen and the first file exists, the box must also be
		/// ticked.
		/// </summary>
		private void UpdateButtons()
		{
			bool filenameEnable        = false;
			bool posxEnable            = false;
			bool posyEnable            = false;
			bool newSizeEnable         = false;
			bool confirmationVisible   = false;
			string labelHeight         = Resources.LogoFormResources.HauteurDefault;
			string description         = "";
			string confirmation        = "";
			string action              = "";

			if (this.operation == Operations.Import)
			{
				// For Import, choosing a file is what unlocks the position and height fields and
				// makes the confirmation area, and thus OK, available.
				confirmationVisible = !string.IsNullOrEmpty(this.textBoxFilename.Text);

				filenameEnable = true;
				posxEnable = confirmationVisible;
				posyEnable = confirmationVisible;
				newSizeEnable = confirmationVisible;
				description = Resources.LogoFormResources.DescriptionLogoImport;
				if (this.internalExisting)
				{
					confirmation = Resources.LogoFormResources.ConfirmationLogoRemplace;
				}
				labelHeight = Resources.LogoFormResources.HauteurLogoImporte;
				action = Resources.LogoFormResources.ActionLogoImporte;
			}

			if (this.operation == Operations.CreateEmpty)
			{
				filenameEnable = false;
				posxEnable = false;
				posyEnable = false;
				newSizeEnable = true;
				description = Resources.LogoFormResources.DescriptionLogoCree;
				if (this.internalExisting)
				{
					confirmation = Resources.LogoFormResources.ConfirmationLogoRemplace;
				}
				labelHeight = Resources.LogoFormResources.HauteurLogoCree;
				action = Resources.LogoFormResources.ActionLogoCree;
				confirmationVisible = true;
			}

			if (this.operation == Operations.Delete)
			{
				filenameEnable = false;
				posxEnable = false;
				posyEnable = false;
				newSizeEnable = false;
				description = Resources.LogoFormResources.DescriptionLogoSupprime;
				// When the first file is absent the confirmation text stays empty, so OK needs no
				// tick.
				if (this.internalExisting)
				{
					confirmation = Resources.LogoFormResources.ConfirmationLogoSupprime;
				}
				action = Resources.LogoFormResources.ActionLogoSupprime;
				confirmationVisible = true;
			}

			if (this.operation == Operations.ToDesktop)
			{
				filenameEnable = false;
				posxEnable = false;
				posyEnable = false;
				newSizeEnable = false;
				string basename = System.IO.Path.GetFileName(this.logoDesktopFilename);
				// The description names the second file by base name only, and it also quotes the
				// copy-from button's label.
				description = string.Format(Resources.LogoFormResources.DescriptionVersBureau, basename, this.radioButtonFromDesktop.Text);
				if (this.desktopExisting)
				{
					confirmation = Resources.LogoFormResources.ConfirmationVersBureau;
				}
				action = Resources.LogoFormResources.ActionVersBureau;
				confirmationVisible = true;
			}

			if (this.operation == Operations.FromDesktop)
			{
				filenameEnable = false;
				posxEnable = false;
				posyEnable = false;
				newSizeEnable = false;
				string basename = System.IO.Path.GetFileName(this.logoDesktopFilename);
				description = string.Format(Resources.LogoFormResources.DescriptionDepuisBureau, basename);
				if (this.internalExisting)
				{
					confirmation = Resources.LogoFormResources.ConfirmationLogoRemplace;
				}
				action = Resources.LogoFormResources.ActionDepuisBureau;
				confirmationVisible = true;
			}

			// The range labels are refreshed on every update, because browsing and height changes
			// move the field maximums.
			this.UpdateNumericUpDown(this.numericUpDownPosX, this.labelUnitPosX);
			this.UpdateNumericUpDown(this.numericUpDownPosY, this.labelUnitPosY);
			this.UpdateNumericUpDown(this.numericUpDownHeight, this.labelUnitHeight);

			this.labelFilename.Enabled = filenameEnable;
			this.textBoxFilename.Enabled = filenameEnable;
			this.buttonBrowse.Enabled = filenameEnable;

			this.labelPosX.Enabled = posxEnable;
			this.numericUpDownPosX.Enabled = posxEnable;
			this.labelUnitPosX.Enabled = posxEnable;

			this.labelPosY.Enabled = posyEnable;
			this.numericUpDownPosY.Enabled = posyEnable;
			this.labelUnitPosY.Enabled = posyEnable;

			this.labelHeight.Text = labelHeight;
			this.labelHeight.Enabled = newSizeEnable;
			this.numericUpDownHeight.Enabled = newSizeEnable;
			this.labelUnitHeight.Enabled = newSizeEnable;
			this.checkBox600dpi.Enabled = newSizeEnable;

			this.richTextDescription.Text = description;

			this.checkBoxConfirmation.Visible = (confirmationVisible && confirmation != "");
			this.checkBoxConfirmation.Text = confirmation;
			this.buttonOK.Enabled = (confirmationVisible && action != "" && (confirmation == "" || this.checkBoxConfirmation.Checked));
			this.buttonOK.Text = action;
		}

		/// <summary>
		/// Both limits are truncated to integers, so a maximum of 130.5 is shown as 130.
		/// </summary>
		private void UpdateNumericUpDown(NumericUpDown upDown, Label label)
		{
			int lMin = (int) upDown.Minimum;
			int lMax = (int) upDown.Maximum;
			label.Text = string.Format(Resources.LogoFormResources.PlageDeTaille, lMin.ToString(), lMax.ToString());
		}

		private void radioButtonImport_CheckedChanged(object sender, System.EventArgs e)
		{
			// Clearing the box forces a fresh tick after every change of operation. Its own
			// handler also calls UpdateButtons.
			this.operation = Operations.Import;
			this.checkBoxConfirmation.Checked = false;
			this.UpdateButtons();
		}

		private void radioButtonCreate_CheckedChanged(object sender, System.EventArgs e)
		{
			this.operation = Operations.CreateEmpty;
			this.checkBoxConfirmation.Checked = false;
			this.UpdateButtons();
		}

		private void radioButtonDelete_CheckedChanged(object sender, System.EventArgs e)
		{
			this.operation = Operations.Delete;
			this.checkBoxConfirmation.Checked = false;
			this.UpdateButtons();
		}

		private void radioButtonToDesktop_CheckedChanged(object sender, System.EventArgs e)
		{
			this.operation = Operations.ToDesktop;
			this.checkBoxConfirmation.Checked = false;
			this.UpdateButtons();
		}

		private void radioButtonFromDesktop_CheckedChanged(object sender, System.EventArgs e)
		{
			this.operation = Operations.FromDesktop;
			this.checkBoxConfirmation.Checked = false;
			this.UpdateButtons();
		}

		private void buttonBrowse_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog dialog = new OpenFileDialog();

			dialog.Filter = Resources.LogoFormResources.Image + " (*.jpg, *.jpeg, *.gif, *.png, *.bmp)|*.jpg; *.jpeg; *.gif; *.png; *.bmp";
			dialog.FilterIndex = 0;
			
			DialogResult result = dialog.ShowDialog(this);

			if (result == DialogResult.OK)
			{
				this.textBoxFilename.Text = dialog.FileName;

				// An unreadable file is ignored here; its name stays in the text box, so Import
				// can still be confirmed without any size adjustment.
				Image image = null;
				try
				{
					image = Image.FromFile(this.textBoxFilename.Text);
				}
				catch
				{
				}

				if (image != null)
				{
					// The vertical resolution converts both axes. For example, 2480 px at 300 dpi
					// gives 2480 × 25.4 / 300 ≈ 210 mm.
					float res = image.VerticalResolution;

					//	S'il y a un léger écart de résolution entre les 2 axes, on ne le corrige pas.

					float width  = PixelToMm(image.Width, res);
					float height = PixelToMm(image.Height, res);

					//	Adapter proportionnellement la taille de l'image à cause
					//	des marges d'usage de A4 au lieu de 21x29.7 cm.
					float pageWidth  = 210-2*PageMmMargin;  // largeur d'une page A4
					float pageHeight = 298-2*PageMmMargin;  // hauteur utile d'une feuille A4
					// The image is fitted into 194 × 282 mm while keeping its ratio. For example,
					// 210 × 100 mm becomes 194 × about 92.4 mm, and the height check then leaves
					// it unchanged.
					if (width > pageWidth)
					{
						height *= pageWidth / width;
						width = pageWidth;
					}

					if (height > pageHeight)
					{
						width *= pageHeight / height;
						height = pageHeight;
					}

					try
					{
						// The maximum is raised temporarily so that the value can be reset to the
						// margin before the real limit is applied. Because the width has already
						// been fitted, that limit is at least 8; a 194 mm wide image pins X at 8.
						// Exceptions from these setters are swallowed.
						this.numericUpDownPosX.Maximum = 1000000000;
						this.numericUpDownPosX.Value = LogoForm.PageMmMargin;
						this.numericUpDownPosX.Maximum = (decimal) LogoForm.PageMmMargin + (decimal) (pageWidth - width);
						this.numericUpDownPosY.Maximum = 1000000000;
						this.numericUpDownPosY.Value = LogoForm.PageMmMargin;
						this.numericUpDownPosY.Maximum = (decimal) LogoForm.PageMmMargin + (decimal) (pageHeight - height);
					}
					catch
					{
					}

					// Clamping to the height field's designer range of 2 to 281 keeps the Value
					// assignment below within bounds.
					if (height > (float) this.numericUpDownHeight.Maximum)
					{
						height = (float) this.numericUpDownHeight.Maximum;
					}

					if (height < (float) this.numericUpDownHeight.Minimum)
					{
						height = (float) this.numericUpDownHeight.Minimum;
					}

					this.imageWidth = width;
					this.imageHeight = height;

					// Assigning the value fires numericUpDownHeight_ValueChanged when it differs
					// from the current one, which recomputes the X limit from the stored sizes.
					this.numericUpDownHeight.Value = (decimal) height;

					image.Dispose();
					image = null;
				}

				this.UpdateButtons();
			}
		}

		/// <summary>
		/// The width follows from the stored ratio, and the X maximum becomes 8 + (194 − width),
		/// never below the field minimum. For example, for a 194 × 92.4 mm image set to 50 mm high,
		/// the width is about 105 mm and the X maximum about 97 mm. The Y limit is not recomputed
		/// here.
		/// </summary>
		private void numericUpDownHeight_ValueChanged(object sender, System.EventArgs e)
		{
			//	Calcule la largeur optimale, pour conserver le ratio width/height.
			if (this.imageWidth == 0.0f || this.imageHeight == 0.0f)
			{
				return;
			}

			float height = (float) this.numericUpDownHeight.Value;
			float width = height * this.imageWidth / this.imageHeight;

			float posxValue = (float) this.numericUpDownPosX.Value;
			float posxMax   = (float) this.numericUpDownPosX.Maximum;
			float pageWidth = 210-2*PageMmMargin;  // largeur d'une feuille A4
			posxMax = System.Math.Max(PageMmMargin + (pageWidth - width), (float) this.numericUpDownPosX.Minimum);
			posxValue = System.Math.Min(posxValue, posxMax);

			try
			{
				this.numericUpDownPosX.Maximum = 1000000000;
				this.numericUpDownPosX.Value = (decimal) posxValue;
				this.numericUpDownPosX.Maximum = (decimal) posxMax;
			}
			catch
			{
			}

			this.UpdateButtons();
		}

		private void checkBox600dpi_CheckedChanged(object sender, System.EventArgs e)
		{
			CheckBox checkBox = (CheckBox) sender;
			// Any toggle sets the resolution to exactly 300 or 600.
			this.resolution = checkBox.Checked ? 600 : 300;
		}

		private void checkBoxConfirmation_CheckedChanged(object sender, System.EventArgs e)
		{
			this.UpdateButtons();
		}

		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			// Resetting the operation means callers see Cancel even after an operation was picked.
			this.operation = Operations.Cancel;
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}


		/// <summary>
		/// 25.4 mm per inch; for example, 8 mm at 300 dpi is about 94.5 px.
		/// </summary>
		private static float MmToPixel(float value, float dpi)
		{
			return value * dpi / 25.4f;
		}

		private static float PixelToMm(float value, float dpi)
		{
			return value * 25.4f / dpi;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LogoForm));
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonOK = new System.Windows.Forms.Button();
			this.labelUnitHeight = new System.Windows.Forms.Label();
			this.numericUpDownHeight = new System.Windows.Forms.NumericUpDown();
			this.labelHeight = new System.Windows.Forms.Label();
			this.radioButtonImport = new System.Windows.Forms.RadioButton();
			this.radioButtonCreate = new System.Windows.Forms.RadioButton();
			this.labelUnitPosX = new System.Windows.Forms.Label();
			this.numericUpDownPosX = new System.Windows.Forms.NumericUpDown();
			this.labelPosX = new System.Windows.Forms.Label();
			this.labelUnitPosY = new System.Windows.Forms.Label();
			this.numericUpDownPosY = new System.Windows.Forms.NumericUpDown();
			this.labelPosY = new System.Windows.Forms.Label();
			this.radioButtonToDesktop = new System.Windows.Forms.RadioButton();
			this.radioButtonFromDesktop = new System.Windows.Forms.RadioButton();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.radioButtonDelete = new System.Windows.Forms.RadioButton();
			this.label8 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.checkBox600dpi = new System.Windows.Forms.CheckBox();
			this.buttonBrowse = new System.Windows.Forms.Button();
			this.textBoxFilename = new System.Windows.Forms.TextBox();
			this.labelFilename = new System.Windows.Forms.Label();
			this.richTextDescription = new System.Windows.Forms.RichTextBox();
			this.checkBoxConfirmation = new System.Windows.Forms.CheckBox();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownHeight)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownPosX)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownPosY)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonCancel
			// 
			resources.ApplyResources(this.buttonCancel, "buttonCancel");
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// buttonOK
			// 
			resources.ApplyResources(this.buttonOK, "buttonOK");
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// labelUnitHeight
			// 
			resources.ApplyResources(this.labelUnitHeight, "labelUnitHeight");
			this.labelUnitHeight.Name = "labelUnitHeight";
			// 
			// numericUpDownHeight
			// 
			resources.ApplyResources(this.numericUpDownHeight, "numericUpDownHeight");
			this.numericUpDownHeight.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
			this.numericUpDownHeight.Maximum = new decimal(new int[] {
			281,
			0,
			0,
			0});
			this.numericUpDownHeight.Name = "numericUpDownHeight";
			this.numericUpDownHeight.Value = new decimal(new int[] {
			2,
			0,
			0,
			0});
			this.numericUpDownHeight.ValueChanged += new System.EventHandler(this.numericUpDownHeight_ValueChanged);
			// 
			// labelHeight
			// 
			resources.ApplyResources(this.labelHeight, "labelHeight");
			this.labelHeight.Name = "labelHeight";
			// 
			// radioButtonImport
			// 
			resources.ApplyResources(this.radioButtonImport, "radioButtonImport");
			this.radioButtonImport.Name = "radioButtonImport";
			this.radioButtonImport.TabStop = true;
			this.radioButtonImport.UseVisualStyleBackColor = true;
			this.radioButtonImport.CheckedChanged += new System.EventHandler(this.radioButtonImport_CheckedChanged);
			// 
			// radioButtonCreate
			// 
			resources.ApplyResources(this.radioButtonCreate, "radioButtonCreate");
			this.radioButtonCreate.Name = "radioButtonCreate";
			this.radioButtonCreate.TabStop = true;
			this.radioButtonCreate.UseVisualStyleBackColor = true;
			this.radioButtonCreate.CheckedChanged += new System.EventHandler(this.radioButtonCreate_CheckedChanged);
			// 
			// labelUnitPosX
			// 
			resources.ApplyResources(this.labelUnitPosX, "labelUnitPosX");
			this.labelUnitPosX.Name = "labelUnitPosX";
			// 
			// numericUpDownPosX
			// 
			resources.ApplyResources(this.numericUpDownPosX, "numericUpDownPosX");
			this.numericUpDownPosX.Minimum = new decimal(new int[] {
            8,
            0,
            0,
            0});
			this.numericUpDownPosX.Maximum = new decimal(new int[] {
			194,
			0,
			0,
			0});
			this.numericUpDownPosX.Name = "numericUpDownPosX";
			this.numericUpDownPosX.Value = new decimal(new int[] {
			8,
			0,
			0,
			0});
			// 
			// labelPosX
			// 
			resources.ApplyResources(this.labelPosX, "labelPosX");
			this.labelPosX.Name = "labelPosX";
			// 
			// labelUnitPosY
			// 
			resources.ApplyResources(this.labelUnitPosY, "labelUnitPosY");
			this.labelUnitPosY.Name = "labelUnitPosY";
			// 
			// numericUpDownPosY
			// 
			resources.ApplyResources(this.numericUpDownPosY, "numericUpDownPosY");
			this.numericUpDownPosY.Minimum = new decimal(new int[] {
            8,
            0,
            0,
            0});
			this.numericUpDownPosY.Maximum = new decimal(new int[] {
			281,
			0,
			0,
			0});
			this.numericUpDownPosY.Name = "numericUpDownPosY";
			this.numericUpDownPosY.Value = new decimal(new int[] {
			8,
			0,
			0,
			0});
			// 
			// labelPosY
			// 
			resources.ApplyResources(this.labelPosY, "labelPosY");
			this.labelPosY.Name = "labelPosY";
			// 
			// radioButtonToDesktop
			// 
			resources.ApplyResources(this.radioButtonToDesktop, "radioButtonToDesktop");
			this.radioButtonToDesktop.Name = "radioButtonToDesktop";
			this.radioButtonToDesktop.TabStop = true;
			this.radioButtonToDesktop.UseVisualStyleBackColor = true;
			this.radioButtonToDesktop.CheckedChanged += new System.EventHandler(this.radioButtonToDesktop_CheckedChanged);
			// 
			// radioButtonFromDesktop
			// 
			resources.ApplyResources(this.radioButtonFromDesktop, "radioButtonFromDesktop");
			this.radioButtonFromDesktop.Name = "radioButtonFromDesktop";
			this.radioButtonFromDesktop.TabStop = true;
			this.radioButtonFromDesktop.UseVisualStyleBackColor = true;
			this.radioButtonFromDesktop.CheckedChanged += new System.EventHandler(this.radioButtonFromDesktop_CheckedChanged);
			// 
			// groupBox1
			// 
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Controls.Add(this.radioButtonDelete);
			this.groupBox1.Controls.Add(this.label8);
			this.groupBox1.Controls.Add(this.label7);
			this.groupBox1.Controls.Add(this.radioButtonImport);
			this.groupBox1.Controls.Add(this.radioButtonFromDesktop);
			this.groupBox1.Controls.Add(this.radioButtonCreate);
			this.groupBox1.Controls.Add(this.radioButtonToDesktop);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// radioButtonDelete
			// 
			resources.ApplyResources(this.radioButtonDelete, "radioButtonDelete");
			this.radioButtonDelete.Name = "radioButtonDelete";
			this.radioButtonDelete.TabStop = true;
			this.radioButtonDelete.UseVisualStyleBackColor = true;
			this.radioButtonDelete.CheckedChanged += new System.EventHandler(this.radioButtonDelete_CheckedChanged);
			// 
			// label8
			// 
			resources.ApplyResources(this.label8, "label8");
			this.label8.Name = "label8";
			// 
			// label7
			// 
			resources.ApplyResources(this.label7, "label7");
			this.label7.Name = "label7";
			// 
			// groupBox2
			// 
			resources.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.Controls.Add(this.checkBox600dpi);
			this.groupBox2.Controls.Add(this.buttonBrowse);
			this.groupBox2.Controls.Add(this.textBoxFilename);
			this.groupBox2.Controls.Add(this.labelFilename);
			this.groupBox2.Controls.Add(this.labelPosX);
			this.groupBox2.Controls.Add(this.labelHeight);
			this.groupBox2.Controls.Add(this.labelUnitPosY);
			this.groupBox2.Controls.Add(this.numericUpDownHeight);
			this.groupBox2.Controls.Add(this.numericUpDownPosY);
			this.groupBox2.Controls.Add(this.labelUnitHeight);
			this.groupBox2.Controls.Add(this.labelPosY);
			this.groupBox2.Controls.Add(this.numericUpDownPosX);
			this.groupBox2.Controls.Add(this.labelUnitPosX);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;
			// 
			// checkBox600dpi
			// 
			resources.ApplyResources(this.checkBox600dpi, "checkBox600dpi");
			this.checkBox600dpi.Name = "checkBox600dpi";
			this.checkBox600dpi.UseVisualStyleBackColor = true;
			this.checkBox600dpi.CheckedChanged += new System.EventHandler(this.checkBox600dpi_CheckedChanged);
			// 
			// buttonBrowse
			// 
			resources.ApplyResources(this.buttonBrowse, "buttonBrowse");
			this.buttonBrowse.Name = "buttonBrowse";
			this.buttonBrowse.UseVisualStyleBackColor = true;
			this.buttonBrowse.Click += new System.EventHandler(this.buttonBrowse_Click);
			// 
			// textBoxFilename
			// 
			resources.ApplyResources(this.textBoxFilename, "textBoxFilename");
			this.textBoxFilename.Name = "textBoxFilename";
			this.textBoxFilename.ReadOnly = true;
			// 
			// labelFilename
			// 
			resources.ApplyResources(this.labelFilename, "labelFilename");
			this.labelFilename.Name = "labelFilename";
			// 
			// richTextDescription
			// 
			resources.ApplyResources(this.richTextDescription, "richTextDescription");
			this.richTextDescription.BackColor = System.Drawing.SystemColors.Info;
			this.richTextDescription.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.richTextDescription.CausesValidation = false;
			this.richTextDescription.Name = "richTextDescription";
			this.richTextDescription.ReadOnly = true;
			this.richTextDescription.TabStop = false;
			// 
			// checkBoxConfirmation
			// 
			resources.ApplyResources(this.checkBoxConfirmation, "checkBoxConfirmation");
			this.checkBoxConfirmation.BackColor = System.Drawing.Color.Gold;
			this.checkBoxConfirmation.Name = "checkBoxConfirmation";
			this.checkBoxConfirmation.UseVisualStyleBackColor = false;
			this.checkBoxConfirmation.CheckedChanged += new System.EventHandler(this.checkBoxConfirmation_CheckedChanged);
			// 
			// LogoForm
			// 
			this.AcceptButton = this.buttonOK;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.Controls.Add(this.checkBoxConfirmation);
			this.Controls.Add(this.richTextDescription);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "LogoForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownHeight)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownPosX)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownPosY)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
