/*
 * Runs a settings window before the game starts, with one tab each for graphics, sound, input and
 * miscellaneous options. The constructor first takes a UI culture from language.xml so the
 * designer resources load in that language. It then loads the saved GameOptions and runs
 * InitGraphics, InitSound, InitInput and InitMisc. Each of these fills its lists first and then
 * pushes the saved values through the matching properties, which clamp indexes that are out of
 * range. OK copies every property back into gameOptions and saves it, while Cancel exits without
 * writing anything.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Threading;
using System.Xml;
using System.IO;
using NortaLix.GameCore;
using NortaLix.GalCore;
using Microsoft.DirectX.DirectSound;
using Microsoft.DirectX.DirectInput;
namespace NortaLix.GameSetting
{
    public partial class Setting : Form
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Starts as the thread's UI culture name and is replaced by the first item of
        /// language.xml. It is also the only entry AddLanguageList puts in the language list.
        /// </summary>
        private string language = Thread.CurrentThread.CurrentUICulture.Name;
        /// <summary>
        /// Filled by Load in the constructor and written back only by btnOk_Click, so it is the
        /// single source of both the shown and the saved settings.
        /// </summary>
        private GameOptions gameOptions = new GameOptions();
        public Setting()
        {
            XmlDocument languageList = new XmlDocument();
            // A null resolver stops the document from fetching any external DTDs or entities it
            // references while loading.
            languageList.XmlResolver = null;
            // The relative path is resolved against the current working directory, and Load throws
            // if the file cannot be opened or parsed.
            languageList.Load("language.xml");
            XmlNode nodeRoot = languageList.DocumentElement;
            if (nodeRoot.Name != "language")
                throw new InvalidDataException();
            // Only the first child node is examined because of the break below, and a root with no
            // children leaves language unchanged. Any other first child, including an XML comment
            // node, fails the shape check.
            foreach (XmlNode node in nodeRoot.ChildNodes)
            {
                // The first child must have the form <item><name>text</name>…</item>, with exactly
                // one text node inside name; anything else throws InvalidDataException.
                if (node.Name != "item"
                    || !node.HasChildNodes
                    || node.FirstChild.Name != "name"
                    || !node.FirstChild.HasChildNodes
                    || node.FirstChild.ChildNodes.Count != 1
                    || node.FirstChild.FirstChild.NodeType != XmlNodeType.Text
                    )
                    throw new InvalidDataException();
                language = node.FirstChild.FirstChild.Value;
                break;
            }
            // An unknown culture name throws, and the empty catch swallows it, so the UI keeps its
            // previous culture while language still holds the file's text.
            try
            {
                Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(language);
            }
            catch (Exception) { }
            // Runs after the culture change because ApplyResources looks up resources for the
            // current UI culture, and before the Init calls because they fill these controls.
            InitializeComponent();

			// SettingFolder has to be set before Load so the options are read from the folder the
			// override chooses.
			gameOptions.SettingFolder = GetSettingFolder();
			gameOptions.Load();
			InitGraphics();
			InitSound();
			InitInput();
			InitMisc();
            
		}
        #region Option
		/// <summary>
		/// Because the constructor calls this virtual hook, an override runs before the derived
		/// class's constructor body, so it can only rely on that class's field initializers.
		/// </summary>
		protected virtual string GetSettingFolder()
		{
			return string.Empty;
		}
        #endregion
        #region Graphics
        #region Method
        /// <summary>
        /// Lists are filled before the saved values are applied, because the setters select by
        /// index or by matching an item.
        /// </summary>
        protected void InitGraphics()
		{
            AddGraphicsDevice();
            AddResolutions();
            GraphicsDevice = gameOptions.GraphicsDevice;
            Resolution = gameOptions.Resolution;
            FullScreen = gameOptions.FullScreen;
        }
        protected void AddGraphicsDevice()
        {
            cbbGraphicsDevice.Items.Clear();
            // The adapter list read next is taken right after Enumerate, so every call rebuilds
            // the combo from a fresh enumeration.
            Enumeration.Enumerate();
            foreach (EnumAdapterInformation ea in Enumeration.AdapterInformationList)
            {
                cbbGraphicsDevice.Items.Add(ea.UniqueDescription);
            }
            // With no adapter the user gets a message and the process ends here, before the
            // window is shown.
            if (cbbGraphicsDevice.Items.Count == 0)
            {
                MessageBox.Show("No Graphics Device can be found!");
                Environment.Exit(0);
            }
            cbbGraphicsDevice.SelectedIndex = 0;
        }
        /// <summary>
        /// Presets come in two groups. In the first, the fifth argument is empty and the game area
        /// is centred, e.g. 960*600 puts 800x600 at x=80, leaving (960-800)/2=80 px on each side.
        /// In the second, the game area sits at the left and the right strip is split into two
        /// stacked rectangles, e.g. 160x400 above 160x200. The float equals the game area height
        /// divided by 600 in every entry, e.g. 720/600=1.2, and the last rectangle's height scales
        /// by it: 40 at 600 becomes 48 at 720.
        /// </summary>
        protected virtual void AddResolutions()
        {
            cbbResolution.Items.Clear();
            cbbResolution.Items.Add(new Resolution(
                new Size(800, 600), new Size(4,3), new Rectangle(0,0,800,600), 1f, Rectangle.Empty, new Rectangle(0,0,800,40)));
            cbbResolution.Items.Add(new Resolution(
                new Size(960, 720), new Size(4,3), new Rectangle(0,0,960,720), 1.2f, Rectangle.Empty, new Rectangle(0,0,960,48)));
            cbbResolution.Items.Add(new Resolution(
                new Size(1024, 768), new Size(4,3), new Rectangle(0,0,1024,768), 1.28f, Rectangle.Empty, new Rectangle(0,0,1024,52)));
            cbbResolution.Items.Add(new Resolution(
                new Size(1152, 864), new Size(4,3), new Rectangle(0,0,1152,864), 1.44f, Rectangle.Empty, new Rectangle(0,0,1152,58)));
            cbbResolution.Items.Add(new Resolution(
                new Size(1280, 960), new Size(4,3), new Rectangle(0,0,1280,960), 1.6f, Rectangle.Empty, new Rectangle(0,0,1280,64)));
            cbbResolution.Items.Add(new Resolution(
                new Size(960, 600), new Size(16,10), new Rectangle(80,0,800,600), 1f, Rectangle.Empty, new Rectangle(80,0,800,40)));
            cbbResolution.Items.Add(new Resolution(
                new Size(1280, 800), new Size(16,10), new Rectangle(108,1,1064,798), 1.33f, Rectangle.Empty, new Rectangle(108,0,1064,54)));
            cbbResolution.Items.Add(new Resolution(
                new Size(1440, 900), new Size(16,10), new Rectangle(120,0,1200,900), 1.5f, Rectangle.Empty, new Rectangle(120,0,1200,60)));
            cbbResolution.Items.Add(new Resolution(
                new Size(1088, 612), new Size(16,9), new Rectangle(136,0,816,612), 1.02f, Rectangle.Empty, new Rectangle(136,0,816,40)));
            cbbResolution.Items.Add(new Resolution(
                new Size(1176, 664), new Size(16,9), new Rectangle(146,0,884,663), 1.105f, Rectangle.Empty, new Rectangle(146,0,884,44)));
            cbbResolution.Items.Add(new Resolution(
                new Size(1280, 720), new Size(16,9), new Rectangle(160,0,960,720), 1.2f, Rectangle.Empty, new Rectangle(160,0,960,48)));
            cbbResolution.Items.Add(new Resolution(
                new Size(1360, 768), new Size(16,9), new Rectangle(168,0,1024,768), 1.28f, Rectangle.Empty, new Rectangle(168,0,1024,52)));
            cbbResolution.Items.Add(new Resolution(
                new Size(1280, 1024), new Size(5,4), new Rectangle(0,32,1280,960), 1.6f, Rectangle.Empty, new Rectangle(0,32,1280,64)));
            cbbResolution.Items.Add(new Resolution(
                new Size(1280, 768), new Size(5,3), new Rectangle(128,0,1024,768), 1.28f, Rectangle.Empty, new Rectangle(128,0,1024,52)));
            cbbResolution.Items.Add(new Resolution(
                new Size(960, 600), new Size(16,10), new Rectangle(0,0,800,600), 1f, new Rectangle(800,0,160,400), new Rectangle(800,400,160,200)));
            cbbResolution.Items.Add(new Resolution(
                new Size(1280, 800), new Size(16,10), new Rectangle(0,1,1064,798), 1.33f, new Rectangle(1064,1,216,532), new Rectangle(1064,533,216,266)));
            cbbResolution.Items.Add(new Resolution(
                new Size(1440, 900), new Size(16,10), new Rectangle(0,0,1200,900), 1.5f, new Rectangle(1200,0,240,600), new Rectangle(1200,600,240,300)));
            cbbResolution.Items.Add(new Resolution(
                new Size(1088, 612), new Size(16,9), new Rectangle(0,0,816,612), 1.02f, new Rectangle(816,0,272,408), new Rectangle(816,408,272,204)));
            cbbResolution.Items.Add(new Resolution(
                new Size(1176, 664), new Size(16,9), new Rectangle(0,0,884,663), 1.105f, new Rectangle(884,0,292,442), new Rectangle(884,442,292,221)));
            cbbResolution.Items.Add(new Resolution(
                new Size(1280, 720), new Size(16,9), new Rectangle(0,0,960,720), 1.2f, new Rectangle(960,0,320,480), new Rectangle(960,480,320,240)));
            cbbResolution.Items.Add(new Resolution(
                new Size(1360, 768), new Size(16,9), new Rectangle(0,0,1024,768), 1.28f, new Rectangle(1024,0,336,512), new Rectangle(1024,512,336,256)));
            cbbResolution.Items.Add(new Resolution(
                new Size(1280, 1024), new Size(5,4), new Rectangle(0,0,1280,960), 1.6f, Rectangle.Empty, new Rectangle(0,960,1280,64)));
            cbbResolution.Items.Add(new Resolution(
                new Size(1280, 768), new Size(5,3), new Rectangle(0,0,1024,768), 1.28f, new Rectangle(1024,0,256,512), new Rectangle(1024,512,256,256)));
            // The first preset is selected as a default so Resolution returns an item even if the
            // saved value is never applied.
            cbbResolution.SelectedIndex = 0;
        }
        #endregion
        #region Event Handler
        private void cbbGraphicsDevice_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            // Doubles the default item height so the owner-drawn text has room for two lines. The
            // resolution items always draw two lines, and adapter names wrap inside Bounds.
            e.ItemHeight <<= 1;
        }
        private void cbbGraphicsDevice_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            // Index is -1 when there is no item to draw, e.g. an empty closed box, and only the
            // background is painted then.
            if (e.Index >= 0)
            {
                e.Graphics.DrawString(
                    (string)((ComboBox)sender).Items[e.Index],
                    e.Font,
                    new SolidBrush(e.ForeColor),
                    e.Bounds
                    );
            }
        }
        private void cbbResolution_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            e.ItemHeight <<= 1;
        }
        private void cbbResolution_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0)
            {
                // Draws the size and aspect text on the left and a scaled preview of the screen
                // layout right-aligned in the same item.
                Resolution r = (Resolution)((ComboBox)sender).Items[e.Index];
                string s = string.Format("{0}*{1}\n({2}:{3})", r.Size.Width, r.Size.Height, r.Proportion.Width, r.Proportion.Height);
                e.Graphics.DrawString(s, e.Font, new SolidBrush(e.ForeColor), e.Bounds);
                Rectangle screen = new Rectangle();
                screen.Height = e.Bounds.Height;
                // One scale factor taken from the item height keeps the preview in the screen's
                // aspect ratio. With a 30 px item and 1280*720, deltaY=30/720≈0.0417 and the
                // preview is (int)(53.3+.5)=53 px wide.
                double deltaY = (double)e.Bounds.Height / r.Size.Height;
                screen.Width = (int)(r.Size.Width * deltaY + .5);
                screen.X = e.Bounds.X + e.Bounds.Width - screen.Width;
                screen.Y = e.Bounds.Y;
                e.Graphics.FillRectangle(new SolidBrush(Color.Black), screen);
                Rectangle gameScreen = new Rectangle();
                // Every coordinate is scaled by deltaY, offset by the preview origin, and rounded
                // by adding .5 before truncation. In the 1280*720 example the 960-wide area at
                // x=160 becomes 40 px wide, starting 7 px into the preview.
                gameScreen.X = (int)(r.Bounds.X * deltaY + screen.X + .5);
                gameScreen.Y = (int)(r.Bounds.Y * deltaY + screen.Y + .5);
                gameScreen.Width = (int)(r.Bounds.Width * deltaY + .5);
                gameScreen.Height = (int)(r.Bounds.Height * deltaY + .5);
                e.Graphics.FillRectangle(new SolidBrush(Color.Gray), gameScreen);
                if (r.StateArea != Rectangle.Empty)
                {
                    Rectangle stateArea = new Rectangle();
                    stateArea.X = (int)(r.StateArea.X * deltaY + screen.X + .5);
                    stateArea.Y = (int)(r.StateArea.Y * deltaY + screen.Y + .5);
                    stateArea.Width = (int)(r.StateArea.Width * deltaY + .5);
                    stateArea.Height = (int)(r.StateArea.Height * deltaY + .5);
                    // Areas that scale to under 2 px wide are skipped, since half their width
                    // would be 0 and the gradient's start and end points would coincide.
                    if (stateArea.Width / 2 != 0)
                    {
                        // Two half-width fills run white at each outer edge, fading to transparent
                        // toward the middle. The right brush ends one pixel left of the midpoint.
                        e.Graphics.FillRectangle(
                            new LinearGradientBrush(new Point(stateArea.X, stateArea.Y), new Point(stateArea.X + stateArea.Width / 2, stateArea.Y), Color.White, Color.Transparent),
                            stateArea.X,
                            stateArea.Y,
                            stateArea.Width / 2,
                            stateArea.Height
                            );
                        e.Graphics.FillRectangle(
                            new LinearGradientBrush(new Point(stateArea.X + stateArea.Width, stateArea.Y), new Point(stateArea.X + stateArea.Width / 2 - 1, stateArea.Y), Color.White, Color.Transparent),
                            stateArea.X + stateArea.Width / 2,
                            stateArea.Y,
                            stateArea.Width / 2,
                            stateArea.Height
                            );
                    }
                }
                if (r.CommentArea != Rectangle.Empty)
                {
                    Rectangle commentArea = new Rectangle();
                    commentArea.X = (int)(r.CommentArea.X * deltaY + screen.X + .5);
                    commentArea.Y = (int)(r.CommentArea.Y * deltaY + screen.Y + .5);
                    commentArea.Width = (int)(r.CommentArea.Width * deltaY + .5);
                    commentArea.Height = (int)(r.CommentArea.Height * deltaY + .5);
                    // A vertical gradient from transparent at the top to white at the bottom. It
                    // is skipped when the area scales to zero width or height, since its rectangle
                    // would then be empty.
                    if (commentArea.Width != 0 && commentArea.Height != 0)
                    {
                        e.Graphics.FillRectangle(
                            new LinearGradientBrush(
                                commentArea,
                                Color.Transparent,
                                Color.White,
                                LinearGradientMode.Vertical
                                ),
                            commentArea
                            );
                    }
                }
            }
        }
        /// <summary>
        /// The dialog opens with the current selection, and only an OK result goes back through the
        /// Resolution setter.
        /// </summary>
        private void btnCustomResolution_Click(object sender, EventArgs e)
        {
            CustomResolutionDialog crd = new CustomResolutionDialog();
            crd.Resolution = Resolution;
            if (crd.ShowDialog() == DialogResult.OK)
            {
                Resolution = crd.Resolution;
            }
            crd.Dispose();
        }
        #endregion
        #region Property
        protected int GraphicsDevice
        {
            get
            {
                return cbbGraphicsDevice.SelectedIndex;
            }
            set
            {
                // Saved indexes at or past the end of the list fall back to the first adapter,
                // e.g. index 2 with a single adapter selects 0.
                if (value < cbbGraphicsDevice.Items.Count)
                    cbbGraphicsDevice.SelectedIndex = value;
                else
                    cbbGraphicsDevice.SelectedIndex = 0;
            }
        }
        protected Resolution Resolution
        {
            get
            {
                // Returns null when nothing is selected.
                return (Resolution)cbbResolution.SelectedItem;
            }
            set
            {
                bool bFind = false;
                for (int i = 0; i < cbbResolution.Items.Count; ++i)
                {
                    // A value that no existing item matches with == is appended and selected. A
                    // custom or previously saved resolution therefore becomes an extra list entry.
                    if ((Resolution)cbbResolution.Items[i] == value)
                    {
                        cbbResolution.SelectedIndex = i;
                        bFind = true;
                        break;
                    }
                }
                if (!bFind)
                {
                    cbbResolution.Items.Add(value);
                    cbbResolution.SelectedItem = value;
                }
            }
        }
        protected bool FullScreen
        {
            get
            {
                return ckbFullScreen.Checked;
            }
            set
            {
                ckbFullScreen.Checked = value;
            }
        }
        #endregion
        #endregion

        #region Sound
        #region Method
        protected void InitSound()
        {
            AddSoundDevice();
            SoundDevice = gameOptions.SoundDevice;
        }
        /// <summary>
        /// Sound devices are saved by their position in this enumeration, so the same index picks
        /// whatever device DirectSound lists at that position.
        /// </summary>
        protected void AddSoundDevice()
        {
            cbbSoundDevice.Items.Clear();
            foreach (DeviceInformation di in new DevicesCollection())
            {
                cbbSoundDevice.Items.Add(di.Description);
            }
            if (cbbSoundDevice.Items.Count == 0)
            {
                MessageBox.Show("No Sound Device can be found!");
                Environment.Exit(0);
            }
            cbbSoundDevice.SelectedIndex = 0;
        }
        #endregion
        #region Property
        protected int SoundDevice
        {
            get
            {
                return cbbSoundDevice.SelectedIndex;
            }
            set
            {
                if (value < cbbSoundDevice.Items.Count)
                    cbbSoundDevice.SelectedIndex = value;
                else
                    cbbSoundDevice.SelectedIndex = 0;
            }
        }
        #endregion
        #endregion

        #region Input
        #region Method
        protected void InitInput()
        {
			AddInputDevice();
            InputDevice = gameOptions.InputDevice;
			Shock = gameOptions.Shock;
		}
        protected void AddInputDevice()
        {
			cbbInputDevice.Items.Clear();
			// Only attached game controllers are listed, and an empty list is accepted here,
			// unlike with graphics and sound devices.
            foreach (DeviceInstance di in Manager.GetDevices(DeviceClass.GameControl, EnumDevicesFlags.AttachedOnly))
			{
	            cbbInputDevice.Items.Add(di.InstanceName);
			}
			if (cbbInputDevice.Items.Count > 0)
			{
				cbbInputDevice.SelectedIndex = 0;
			}
		}
        #endregion
        #region Property
        protected int InputDevice
        {
            get
            {
                // Reports 0 rather than -1 when no controller exists, so a valid index is always
                // saved.
                if (cbbInputDevice.Items.Count == 0)
                    return 0;
                return cbbInputDevice.SelectedIndex;
            }
            set
            {
                // When the list is empty, neither branch runs and the selection stays unset.
                if (value < cbbInputDevice.Items.Count)
                    cbbInputDevice.SelectedIndex = value;
                else if (cbbInputDevice.Items.Count > 0)
                    cbbInputDevice.SelectedIndex = 0;
            }
        }
        protected GameOptions.ShockMethod Shock
        {
            get
            {
                // GamepadAndWindow is also the answer when no radio button is checked.
                if (rdbShockNone.Checked)
                    return GameOptions.ShockMethod.None;
                else if (rdbShockGamepad.Checked)
                    return GameOptions.ShockMethod.Gamepad;
                else if (rdbShockWindow.Checked)
                    return GameOptions.ShockMethod.Window;
                else
                    return GameOptions.ShockMethod.GamepadAndWindow;
            }
            set
            {
                switch (value)
                {
                    case GameOptions.ShockMethod.None: rdbShockNone.Checked = true; break;
                    case GameOptions.ShockMethod.Gamepad: rdbShockGamepad.Checked = true; break;
                    case GameOptions.ShockMethod.Window: rdbShockWindow.Checked = true; break;
                    case GameOptions.ShockMethod.GamepadAndWindow: rdbShockBoth.Checked = true; break;
                    // A value outside the four known methods leaves the radio buttons as the
                    // designer set them.
                    default: break;
                }
            }
        }
        #endregion
        #endregion

        #region Misc
        #region Method
        protected void InitMisc()
        {
            AddLanguage();
            Language = gameOptions.Language;
            GameFont = gameOptions.Font;
        }
        /// <summary>
        /// The list is cleared and the first entry selected around the virtual fill, so an override
        /// only has to add items.
        /// </summary>
        protected void AddLanguage()
        {
            cbbLanguage.Items.Clear();
            AddLanguageList();
            cbbLanguage.SelectedIndex = 0;
        }
        /// <summary>
        /// The base list holds just the language taken from language.xml or the thread culture.
        /// Overrides can add more through AddOneLanguage.
        /// </summary>
        protected virtual void AddLanguageList()
        {
            AddOneLanguage(language);
        }
        protected void AddOneLanguage(string language)
        {
            cbbLanguage.Items.Add(language);
        }
		#endregion
        #region Event Handler
		private void ckbFontDefault_CheckedChanged(object sender, EventArgs e)
        {
            // The font button is usable only while the default-font box is unchecked.
            btnFont.Enabled = !((CheckBox)sender).Checked;
        }
        private void btnFont_Click(object sender, EventArgs e)
        {
            // The dialog's result is not checked here. GameFont reads fontDialog.Font when OK is
            // pressed.
            fontDialog.ShowDialog();
        }
        #endregion
        #region Property
        protected string GameFont
        {
            get
            {
                if (ckbFontDefault.Checked)
                {
					// "@default" is the marker the getter and setter share. Any other string is
					// treated as a font family name.
					return "@default";
                }
                else
                {
					// Only the family name is returned, so any size the user picks in the dialog
					// is not saved.
					return fontDialog.Font.FontFamily.Name;
                }
            }
            set
            {
				if (value == "@default")
				{
					ckbFontDefault.Checked = true;
				}
				else
				{
	                // Only seeds the dialog with the saved family at size 11. The default-font box
	                // is left in its designer state here.
	                fontDialog.Font = new Font(value, 11);
				}
            }
        }
		protected string Language
		{
			get
			{
				return (string)cbbLanguage.SelectedItem;
			}
			set
			{
				// A value that is not in the list leaves the first entry, chosen in AddLanguage,
				// selected.
				if (cbbLanguage.Items.Contains(value))
					cbbLanguage.SelectedItem = value;
			}
		}
		#endregion
		#endregion

		#region Save
		/// <summary>
		/// Reads every control through its property, so the clamping and fallback rules above
		/// decide what is saved. Exit follows only after Save has returned.
		/// </summary>
		private void btnOk_Click(object sender, EventArgs e)
        {
			gameOptions.GraphicsDevice = GraphicsDevice;
			gameOptions.Resolution = Resolution;
			gameOptions.FullScreen = FullScreen;
			gameOptions.SoundDevice = SoundDevice;
			gameOptions.InputDevice = InputDevice;
			gameOptions.Shock = Shock;
			gameOptions.Language = Language;
			gameOptions.Font = GameFont;
			gameOptions.Save();
            Application.Exit();
        }
        #endregion
        #region Exit
        /// <summary>
        /// Ends the application without touching gameOptions, so the saved settings stay as they
        /// were loaded.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }
        #endregion
    }
}
