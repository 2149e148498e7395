/*
 * A user control for choosing the company logo. It lets the user browse for an image, previews it
 * zoomed in a picture box, and on SaveChanges re-encodes it as PNG at the fixed storedLogoPath.
 * OnLoad shows the stored logo once; buttonBrowse_Click previews a picked file and marks it
 * unsaved; SaveChanges writes it and points LogoName back at the stored file. The fields logoName
 * and logoChanged carry that state between these steps. Every image is read through loadImage,
 * which returns an in-memory copy, so a shown preview never locks the stored file that SaveChanges
 * overwrites.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace TelreRo.Common.Forms.Controls
{
    /// <summary>
    /// Lets the user pick the company logo that reports show, and previews it. The logo is kept
    /// as CompanyLogo.png in the shared application-data folder; SaveChanges stores a newly picked
    /// image there.
    /// </summary>
    public class LogoControl : UserControl
    {
        /// <summary>
        /// Set only by a successful browse or by the LogoChanged setter, and cleared only by a
        /// successful SaveChanges; OnLoad reads it so an earlier pick is not replaced by the stored
        /// logo.
        /// </summary>
        private bool logoChanged;
        private string logoName;
        /// <summary>
        /// Makes OnLoad read the stored logo at most once per instance, even if OnLoad runs again.
        /// </summary>
        private bool storedLogoLoaded;
        private PictureBox pictureBoxLogo;
        private Label labelLogoName;
        private Button buttonBrowse;
        private Label labelInstructions;

        #region Constructors
        public LogoControl()
        {
            initializeComponent();
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// True after the user picked an image that has not been saved yet.
        /// </summary>
        [DefaultValue(false)]
        public bool LogoChanged
        {
            get { return logoChanged; }
            set { logoChanged = value; }
        }

        /// <summary>
        /// The full path of the logo shown: the picked image, or the stored logo; null for none.
        /// </summary>
        [DefaultValue(null)]
        public string LogoName
        {
            get { return logoName; }
            set
            {
                logoName = value;
                // Null and empty both show the placeholder text, matching the default label text
                // set in initializeComponent.
                labelLogoName.Text = (String.IsNullOrEmpty(value) ? "No logo selected." : value);
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Stores the picked image as the company logo (CompanyLogo.png in the shared
        /// application-data folder) and clears LogoChanged.
        /// </summary>
        public void SaveChanges()
        {
            // With nothing shown there is nothing to store; LogoChanged keeps its value in that
            // case.
            if (String.IsNullOrEmpty(logoName))
            {
                return;
            }

            string storedPath = storedLogoPath;
            // Full paths are compared without case, so when the shown logo already is the stored
            // file, as after OnLoad, it is not read and rewritten onto itself.
            if (!String.Equals(Path.GetFullPath(logoName), Path.GetFullPath(storedPath), StringComparison.OrdinalIgnoreCase))
            {
                // CreateDirectory does nothing if the folder exists and is needed before the first
                // save.
                Directory.CreateDirectory(Path.GetDirectoryName(storedPath));
                // Decoding and saving again turns a picked JPEG, GIF or BMP into PNG; if loading
                // or saving throws, the exception reaches the caller and LogoChanged stays true.
                using (Image picked = loadImage(logoName))
                {
                    picked.Save(storedPath, ImageFormat.Png);
                }
            }
            // From now on LogoName names the stored copy, so a second SaveChanges skips the write.
            LogoName = storedPath;
            logoChanged = false;
        }
        #endregion

        #region Helpers
        /// <summary>
        /// CompanyLogo.png in the shared application-data folder.
        /// </summary>
        internal static string storedLogoPath
        {
            get
            {
                return Path.Combine(Path.Combine(
                    Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                    "TrainingManager"), "CompanyLogo.png");
            }
        }

        /// <summary>
        /// Loads an image without keeping its file open.
        /// </summary>
        internal static Image loadImage(string path)
        {
            using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read))
            using (Image image = Image.FromStream(stream))
            {
                // Image.FromStream needs its stream open for the life of the image, so the pixels
                // are copied into a new Bitmap and both the stream and the file are closed when
                // the using blocks end.
                return new Bitmap(image);
            }
        }

        private void showPreview(string path)
        {
            // The new image is loaded before the old one is disposed; if loading throws, the old
            // preview stays shown and intact.
            Image previous = pictureBoxLogo.Image;
            pictureBoxLogo.Image = loadImage(path);
            if (previous != null)
            {
                previous.Dispose();
            }
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// Shows the stored logo, unless an image has been picked already.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // In the designer no file is read.
            if (!storedLogoLoaded && !this.DesignMode)
            {
                storedLogoLoaded = true;
                if (!logoChanged && File.Exists(storedLogoPath))
                {
                    try
                    {
                        // The preview is loaded before LogoName is set, so an unreadable file
                        // leaves LogoName null instead of naming a logo that is not shown.
                        showPreview(storedLogoPath);
                        LogoName = storedLogoPath;
                    }
                    catch (ArgumentException)
                    {
                        // Not a readable image; the user can pick another one.
                        LogoName = null;
                    }
                }
            }
        }

        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                openFileDialog.Title = "Select the company logo";
                openFileDialog.Filter = "Image Files (*.png;*.jpg;*.jpeg;*.gif;*.bmp)|*.png;*.jpg;*.jpeg;*.gif;*.bmp|All Files|*.*";
                // Cancelling keeps the previous preview, LogoName and LogoChanged.
                if (openFileDialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                // Image.FromStream throws ArgumentException for data that is no image; an
                // IOException comes from a file that cannot be opened or read.
                try
                {
                    showPreview(openFileDialog.FileName);
                }
                catch (ArgumentException)
                {
                    MessageBoxInformation.Show("The file '" + openFileDialog.FileName + "' is not an image that can be used as a logo.", "Invalid image");
                    return;
                }
                catch (IOException ex)
                {
                    MessageBoxInformation.Show("The file '" + openFileDialog.FileName + "' cannot be read: " + ex.Message, "Invalid image");
                    return;
                }
                // Reached only when the preview loaded, so LogoName and LogoChanged always
                // describe an image that is actually shown.
                LogoName = openFileDialog.FileName;
                logoChanged = true;
            }
        }
        #endregion

        #region Layout
        private void initializeComponent()
        {
            this.labelInstructions = new Label();
            this.pictureBoxLogo = new PictureBox();
            this.labelLogoName = new Label();
            this.buttonBrowse = new Button();
            ((ISupportInitialize)(this.pictureBoxLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // labelInstructions
            // 
            this.labelInstructions.AutoSize = true;
            this.labelInstructions.Location = new Point(8, 10);
            this.labelInstructions.Name = "labelInstructions";
            this.labelInstructions.Text = "The company logo is printed on reports. Select an image file:";
            // 
            // buttonBrowse
            // 
            this.buttonBrowse.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.buttonBrowse.Location = new Point(330, 5);
            this.buttonBrowse.Name = "buttonBrowse";
            this.buttonBrowse.Size = new Size(80, 25);
            this.buttonBrowse.TabIndex = 0;
            this.buttonBrowse.Text = "Browse...";
            this.buttonBrowse.UseVisualStyleBackColor = true;
            this.buttonBrowse.Click += new EventHandler(this.buttonBrowse_Click);
            // 
            // labelLogoName
            // 
            this.labelLogoName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.labelLogoName.AutoEllipsis = true;
            this.labelLogoName.Location = new Point(8, 36);
            this.labelLogoName.Name = "labelLogoName";
            this.labelLogoName.Size = new Size(402, 16);
            this.labelLogoName.Text = "No logo selected.";
            // 
            // pictureBoxLogo
            // 
            this.pictureBoxLogo.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.pictureBoxLogo.BorderStyle = BorderStyle.FixedSingle;
            this.pictureBoxLogo.Location = new Point(8, 56);
            this.pictureBoxLogo.Name = "pictureBoxLogo";
            this.pictureBoxLogo.Size = new Size(402, 56);
            // Zoom scales the logo to fit the box while keeping its aspect ratio.
            this.pictureBoxLogo.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBoxLogo.TabStop = false;
            // 
            // LogoControl
            // 
            this.Controls.Add(this.labelInstructions);
            this.Controls.Add(this.buttonBrowse);
            this.Controls.Add(this.labelLogoName);
            this.Controls.Add(this.pictureBoxLogo);
            this.Name = "LogoControl";
            this.Size = new Size(417, 119);
            ((ISupportInitialize)(this.pictureBoxLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
