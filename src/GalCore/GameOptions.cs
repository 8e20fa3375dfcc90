/*
 * Keeps one mutable set of player settings that the rest of the game reads and edits through
 * properties. Most setters store the value and then raise OptionsUpdate, and some first reject
 * out-of-range values with ArgumentOutOfRangeException. Save writes every setting into a new XML
 * document through SaveSetting, which turns a slash-separated name into nested elements under an
 * Options root. Load reads that file back through LoadSetting, using each property's current value
 * both as the fallback and as the type to parse into, so a missing or bad entry leaves that
 * setting unchanged. SettingFolder must be set before Save or Load, because GetOptionsFile builds
 * the file path from it. SetValue and GetValue let callers read or write a subset of settings as
 * text by name.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Xml;
using Microsoft.DirectX;
using Microsoft.DirectX.DirectSound;
using Microsoft.DirectX.DirectInput;
using Microsoft.DirectX.Direct3D;

namespace NortaLix.GalCore
{
	/// <summary>
	/// 遊戲設定。
	/// </summary>
	public class GameOptions
	{
		#region 相關列舉宣告
		/// <summary>
		/// 圖形顯示設備。
		/// </summary>
		private int _graphicsDevice = 0;

		/// <summary>
		/// 音訊設備。
		/// </summary>
		private int _soundDevice = 0;

		/// <summary>
		/// 輸入設備。
		/// </summary>
		private int _inputDevice = 0;

		/// <summary>
		/// 遊戲畫面大小。
		/// </summary>
		private Resolution _resolution = new Resolution(new Size(800, 600), new Size(4, 3), new Rectangle(0, 0, 800, 600), 1.0F, Rectangle.Empty, new Rectangle(0, 0, 800, 40));

		/// <summary>
		/// 是否使用全螢幕顯示。
		/// </summary>
		private Boolean _fullScreen = true;

		/// <summary>
		/// 特效等級。
		/// </summary>
		public enum Level
		{
			/// <summary>
			/// The numbers rise as the level falls. Graphics and AutoSpeed reject None, but
			/// TextSpeed accepts it. ParseLevel returns None for any text it does not recognise.
			/// </summary>
			High = 0,
			Mid = 1,
			Low = 2,
			None = 3,
		}

		/// <summary>
		/// 特效等級。
		/// </summary>
		private Level _graphics = Level.High;

		/// <summary>
		/// 對話視窗顏色。
		/// </summary>
		private String _dialogueColor = "Blue";

		/// <summary>
		/// 對話視窗透明度。
		/// </summary>
		private Single _dialogueAlpha = 0.75F;

		/// <summary>
		/// 系統音量。
		/// </summary>
		private Single _systemVolume = 0.5F;

		/// <summary>
		/// 背景音量。
		/// </summary>
		private Single _bgmVolume = 0.5F;

		/// <summary>
		/// 效果音量。
		/// </summary>
		private Single _seVolume = 0.5F;

		/// <summary>
		/// 人聲音量。
		/// </summary>
		private Single _voiceVolume = 0.75F;

		/// <summary>
		/// 高亮度語音。
		/// </summary>
		private Boolean _voiceHighlight = true;
		
		/// <summary>
		/// 語音随文字显示。
		/// </summary>
		private Boolean _textSynchro = true;

		/// <summary>
		/// 文字展現速度。
		/// </summary>
		private Level _textSpeed = Level.Mid;

		/// <summary>
		/// 自動閱讀速度。
		/// </summary>
		private Level _autoSpeed = Level.Mid;

		/// <summary>
		/// 快速閱讀後停止自動閱讀。
		/// </summary>
		private Boolean _quickReadOnly = true;
		
		/// <summary>
		/// 選項項目是否顯示。
		/// </summary>
		private Boolean _selectedShow = true;

		/// <summary>
		/// 標題對話視窗是否顯示。
		/// </summary>
		private Boolean _titleShow = true;

		/// <summary>
		/// 是否啟用快速存檔。
		/// </summary>
		private Boolean _quickSave = true;

		/// <summary>
		/// 震動方式。
		/// </summary>
		public enum ShockMethod
		{
			/// <summary>
			/// No setter checks this value. Save stores it by name, for example "GamepadAndWindow",
			/// and Load parses it back with Enum.Parse.
			/// </summary>
			None = 0,
			Gamepad = 1,
			Window = 2,
			GamepadAndWindow = 3,
		}

		/// <summary>
		/// 遊戲設定自訂事件。
		/// </summary>
		public event EventHandler OptionsUpdate;

		/// <summary>
		/// 震動方式。
		/// </summary>
		private ShockMethod _shock = ShockMethod.GamepadAndWindow;

		/// <summary>
		/// 語系。
		/// </summary>
		private String _language = "en-US";

		/// <summary>
		/// 自訂字型。
		/// </summary>
		private Dictionary<String, String> _font = new Dictionary<String, String>();

		/// <summary>
		/// 儲存遊戲設定檔的位置。
		/// </summary>
		private String _settingFolder;
		#endregion
		
		#region 相關屬性宣告
		/// <summary>
		/// 圖形顯示設備。
		/// </summary>
		public Int32 GraphicsDevice
		{
			// The device indexes, Resolution, FullScreen and SettingFolder are plain stores: they
			// do no validation and raise no OptionsUpdate, so listeners are not told when these
			// change.
			get { return _graphicsDevice; }
			set { _graphicsDevice = value; }
		}

		/// <summary>
		/// 音訊設備。
		/// </summary>
		public Int32 SoundDevice
		{
			get { return _soundDevice; }
			set { _soundDevice = value; }
		}

		/// <summary>
		/// 輸入設備。
		/// </summary>
		public Int32 InputDevice
		{ 
			get { return _inputDevice; } 
			set { _inputDevice = value; }
		}

		/// <summary>
		/// 遊戲畫面大小與繪圖資源管理器的相關設定。
		/// </summary>
		public Resolution Resolution
		{
			// The whole Resolution is replaced at once. Load builds a new one and assigns it here,
			// and no event is raised.
			get { return _resolution; }
			set { _resolution = value; }
		}

		/// <summary>
		/// 是否使用全螢幕顯示。
		/// </summary>
		public Boolean FullScreen
		{
			get { return _fullScreen; }
			set { _fullScreen = value; }
		}

		/// <summary>
		/// 特效等級。
		/// </summary>
		public Level Graphics
		{
			get { return _graphics; }
			set
			{
				// Graphics rejects None. Unlike the other checked setters, it raises no
				// OptionsUpdate even when it accepts a value.
				if (value == Level.None)
				{
					throw new ArgumentOutOfRangeException();
				}
				else
				{
					_graphics = value;
				}
			}
		}

		/// <summary>
		/// 對話視窗顏色。
		/// </summary>
		public String DialogueColor
		{
			get { return _dialogueColor; }
			set
			{
				_dialogueColor = value;
				// The event fires after the field is stored, so handlers read the new value. It
				// fires even when the value equals the old one.
				if (OptionsUpdate != null)
				{
					OptionsUpdate(this, EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// 對話視窗透明度。
		/// </summary>
		public Single DialogueAlpha
		{
			get { return _dialogueAlpha; }
			set
			{
				// The range is inclusive, so 0.0 and 1.0 are accepted. A value such as 1.2 throws
				// before anything is stored, and no event fires. The four volume setters use the
				// same check, and Load relies on it: a bad value in the file throws, is caught
				// there, and the old value stays.
				if ((value < 0.0F) || (value > 1.0F))
				{
					throw new ArgumentOutOfRangeException();
				}

				_dialogueAlpha = value;

				if (OptionsUpdate != null)
				{
					OptionsUpdate(this, EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// 系統音量。
		/// </summary>
		public Single SystemVolume
		{
			get { return _systemVolume; }
			set
			{
				if ((value < 0.0F) || (value > 1.0F))
				{
					throw new ArgumentOutOfRangeException();
				}

				_systemVolume = value;

				if (OptionsUpdate != null)
				{
					OptionsUpdate(this, EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// 背景音量。
		/// </summary>
		public Single BgmVolume
		{
			get { return _bgmVolume; }
			set
			{
				if ((value < 0.0F) || (value > 1.0F))
				{
					throw new ArgumentOutOfRangeException();
				}

				_bgmVolume = value;

				if (OptionsUpdate != null)
				{
					OptionsUpdate(this, EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// 效果音量。
		/// </summary>
		public Single SeVolume
		{
			get { return _seVolume; }
			set
			{
				if ((value < 0.0F) || (value > 1.0F))
				{
					throw new ArgumentOutOfRangeException();
				}

				_seVolume = value;

				if (OptionsUpdate != null)
				{
					OptionsUpdate(this, EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// 人聲音量。
		/// </summary>
		public Single VoiceVolume
		{
			get { return _voiceVolume; }
			set
			{
				if ((value < 0.0F) || (value > 1.0F))
				{
					throw new ArgumentOutOfRangeException();
				}

				_voiceVolume = value;

				if (OptionsUpdate != null)
				{
					OptionsUpdate(this, EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// 高亮度語音。
		/// </summary>
		public Boolean VoiceHighlight
		{
			get { return _voiceHighlight; }
			set
			{
				_voiceHighlight = value;
				if (OptionsUpdate != null)
				{
					OptionsUpdate(this, EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// 語音随文字显示。
		/// </summary>
		public Boolean TextSynchro
		{
			get { return _textSynchro; }
			set 
			{ 
				_textSynchro = value;
				if (OptionsUpdate != null)
				{
					OptionsUpdate(this, EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// 文字展現速度。
		/// </summary>
		public Level TextSpeed
		{
			get { return _textSpeed; }
			set 
			{ 
				// TextSpeed has no range check, so Level.None can be stored here. SetValue does
				// that for any unrecognised text.
				_textSpeed = value;
				if (OptionsUpdate != null)
				{
					OptionsUpdate(this, EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// 自動閱讀速度。
		/// </summary>
		public Level AutoSpeed
		{
			get { return _autoSpeed; }
			set 
			{
				// None is rejected here and nothing is stored, so the current speed stays.
				if (value == Level.None)
				{ 
					throw new ArgumentOutOfRangeException(); 
				}

				_autoSpeed = value;
				if (OptionsUpdate != null)
				{
					OptionsUpdate(this, EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// 快速閱讀後停止自動閱讀。
		/// </summary>
		public Boolean QuickReadOnly
		{
			get { return _quickReadOnly; }
			set 
			{
				_quickReadOnly = value;
				if (OptionsUpdate != null)
				{
					OptionsUpdate(this, EventArgs.Empty);
				}
			}
		}
		
		/// <summary>
		/// 選項項目是否顯示。
		/// </summary>
		public Boolean SelectedShow
		{
			get { return _selectedShow; }
			set 
			{
				_selectedShow = value;
				if (OptionsUpdate != null)
				{
					OptionsUpdate(this, EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// 標題對話視窗是否顯示。
		/// </summary>
		public Boolean TitleShow
		{
			get { return _titleShow; }
			set 
			{
				_titleShow = value;
				if (OptionsUpdate != null)
				{
					OptionsUpdate(this, EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// 是否啟用快速存檔。
		/// </summary>
		public Boolean QuickSave
		{
			get { return _quickSave; }
			set 
			{ 
				_quickSave = value;
				if (OptionsUpdate != null)
				{
					OptionsUpdate(this, EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// 震動方式。
		/// </summary>
		public ShockMethod Shock
		{
			get { return _shock; }
			set 
			{
				_shock = value;
				if (OptionsUpdate != null)
				{
					OptionsUpdate(this, EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// 語系。
		/// </summary>
		public String Language
		{
			get { return _language; }
			set 
			{ 
				_language = value;
				if (OptionsUpdate != null)
				{
					OptionsUpdate(this, EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// 自訂字型。
		/// </summary>
		public String Font
		{
			get
			{
				// Fonts are kept per language and read through the current _language. Even this
				// getter changes the dictionary: it adds "@default" for a language that has no
				// entry, without raising OptionsUpdate.
				if (_font.ContainsKey(_language))
				{
					return _font[_language];
				}
				else
				{
					_font.Add(_language, "@default");
					return "@default";
				}
			}
			set
			{ 
				// The setter writes only the entry for the current language. If Language changes
				// afterwards, Font reads a different entry, and this value stays stored under the
				// old language.
				if (_font.ContainsKey(_language))
				{
					_font[_language] = value;
				}
				else
				{
					_font.Add(_language, value);
				}
				if (OptionsUpdate != null)
				{
					OptionsUpdate(this, EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// 儲存遊戲設定檔的位置。
		/// </summary>
		public String SettingFolder
		{
			get { return this._settingFolder; }
			set { this._settingFolder = value; }
		}
		#endregion

		#region 儲存與讀取遊戲設定
		/// <summary>
		/// 取得遊戲設定檔的路徑。
		/// </summary>
		/// <returns>傳回遊戲設定檔的路徑。</returns>
		public String GetOptionsFile()
		{
			//檢查本機應用程式資料中是否存在所需的資料夾
			if (Directory.Exists(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), this._settingFolder)) == false)
			{
				// If creating the folder fails, a message box appears but the path is still
				// returned. A later write to that path will then fail on its own.
				try
				{
					//建立遊戲資料夾
					Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), this._settingFolder));
				}
				catch (Exception ex)
				{
					// Nothing is thrown to the caller, so Save and Load go on with a folder that
					// may not exist.
					MessageBox.Show("An Error occured while creating options directory.\n" + ex.Message);
				}
			}
			//傳回遊戲資料夾中遊戲設定檔的路徑
			return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), this._settingFolder + "\\Options.xml");
		}

		/// <summary>
		/// 儲存單個設定。
		/// </summary>
		/// <param name="doc">XML 文件。</param>
		/// <param name="name">設定名稱。</param>
		/// <param name="value">設定值。</param>
		/// <exception cref="System.ArgumentNullException">引數 "doc" 為 null!</exception>
		/// <exception cref="System.ArgumentNullException">引數 "name" 為 null 或空字串!</exception>
		/// <exception cref="System.ArgumentNullException">引數 "value" 為 null!</exception>
		/// <exception cref="System.IO.InvalidDataException">非法的 XML 文件!</exception>
		protected void SaveSetting(XmlDocument doc, String name, Object value)
		{
			// Null checks come first, so an argument error is reported before the document root is
			// examined.
			if (doc == null)
			{
				throw new ArgumentNullException("doc");
			}

			if (String.IsNullOrEmpty(name))
			{
				throw new ArgumentNullException("name");
			}

			if (value == null)
			{
				throw new ArgumentNullException("value");
			}

			// The document must already have an Options root element. Save creates that root
			// before it makes any call here.
			if (doc.DocumentElement.Name != "Options")
			{
				throw new InvalidDataException();
			}

			XmlNode node = doc.DocumentElement;

			// Each segment is found under the current node or created there. For example,
			// "Resolution/Size/Width" on an empty root creates Resolution, then Size, then Width.
			// A later "Resolution/Size/Height" reuses Resolution and Size and appends only Height.
			// A repeated name reuses the element and overwrites its text.
			foreach (String path in name.Split('/'))
			{
				XmlNode part = node.SelectSingleNode(path);

				if (part == null)
				{
					node = node.AppendChild(doc.CreateElement(path));
				}
				else
				{
					node = part;
				}
			}

			// ToString gives enum names such as "Mid", booleans as "True" or "False", and numbers
			// in the current culture. LoadSetting parses with the same culture, so a file written
			// and read on one machine round-trips.
			node.InnerText = value.ToString();
		}

		/// <summary>
		/// 儲存遊戲設定。
		/// </summary>
		public virtual void Save()
		{
			try
			{
				// A new document is built on every save, so the file is replaced in full. No
				// entries from an older file survive.
				XmlDocument doc = new XmlDocument();

				doc.AppendChild(doc.CreateElement("Options"));

				SaveSetting(doc, "GraphicsDevice", GraphicsDevice);
				SaveSetting(doc, "SoundDevice", SoundDevice);
				SaveSetting(doc, "InputDevice", InputDevice);

				SaveSetting(doc, "Resolution/Size/Width", Resolution.Size.Width);
				SaveSetting(doc, "Resolution/Size/Height", Resolution.Size.Height);
				SaveSetting(doc, "Resolution/Proportion/Width", Resolution.Proportion.Width);
				SaveSetting(doc, "Resolution/Proportion/Height", Resolution.Proportion.Height);
				SaveSetting(doc, "Resolution/Bounds/X", Resolution.Bounds.X);
				SaveSetting(doc, "Resolution/Bounds/Y", Resolution.Bounds.Y);
				SaveSetting(doc, "Resolution/Bounds/Width", Resolution.Bounds.Width);
				SaveSetting(doc, "Resolution/Bounds/Height", Resolution.Bounds.Height);
				SaveSetting(doc, "Resolution/FontScale", Resolution.FontScale);
				SaveSetting(doc, "Resolution/StateArea/X", Resolution.StateArea.X);
				SaveSetting(doc, "Resolution/StateArea/Y", Resolution.StateArea.Y);
				SaveSetting(doc, "Resolution/StateArea/Width", Resolution.StateArea.Width);
				SaveSetting(doc, "Resolution/StateArea/Height", Resolution.StateArea.Height);
				SaveSetting(doc, "Resolution/CommentArea/X", Resolution.CommentArea.X);
				SaveSetting(doc, "Resolution/CommentArea/Y", Resolution.CommentArea.Y);
				SaveSetting(doc, "Resolution/CommentArea/Width", Resolution.CommentArea.Width);
				SaveSetting(doc, "Resolution/CommentArea/Height", Resolution.CommentArea.Height);

				SaveSetting(doc, "FullScreen", FullScreen);

				SaveSetting(doc, "Graphics", Graphics);
				SaveSetting(doc, "DialogueColor", DialogueColor);
				SaveSetting(doc, "DialogueAlpha", DialogueAlpha);
				SaveSetting(doc, "SystemVolume", SystemVolume);
				SaveSetting(doc, "BgmVolume", BgmVolume);
				SaveSetting(doc, "SeVolume", SeVolume);
				SaveSetting(doc, "VoiceVolume", VoiceVolume);
				SaveSetting(doc, "VoiceHighlight", VoiceHighlight);
				SaveSetting(doc, "TextSynchro", TextSynchro);
				SaveSetting(doc, "TextSpeed", TextSpeed);
				SaveSetting(doc, "AutoSpeed", AutoSpeed);
				SaveSetting(doc, "QuickReadOnly", QuickReadOnly);
				SaveSetting(doc, "SelectedShow", SelectedShow);
				SaveSetting(doc, "TitleShow", TitleShow);
				SaveSetting(doc, "QuickSave", QuickSave);
				SaveSetting(doc, "Shock", Shock);

				SaveSetting(doc, "Language", Language);
				// This makes sure the current language always has a Font entry in the file, even
				// when Font was never read or set.
				if (!_font.ContainsKey(Language))
				{
					_font.Add(Language, "@default");
				}
				// Every stored language is written, not only the current one. For example, a key
				// of "en-US" becomes the element Options/Font/en-US. Each key is used as an
				// element name.
				foreach (KeyValuePair<String, String> font in _font)
				{
					SaveSetting(doc, "Font/" + font.Key, font.Value);
				}
				// If SettingFolder is null, Path.Combine throws here. The catch below then reports
				// that error, and no file is written.
				doc.Save(GetOptionsFile());
			}
			catch (Exception ex)
			{
				// All failures end here as a message box. Save never throws, so callers cannot
				// tell whether it succeeded.
				MessageBox.Show("An Error occured while saving options.\n" + ex.Message);
			}
		}

		/// <summary>
		/// 讀取單個設定。
		/// </summary>
		/// <param name="doc">XML 文件。</param>
		/// <param name="name">設定名稱。</param>
		/// <param name="defaultValue">預設值。</param>
		/// <exception cref="System.ArgumentNullException">引數 "doc" 為 null!</exception>
		/// <exception cref="System.ArgumentNullException">引數 "name" 為 null 或空字串!</exception>
		/// <exception cref="System.ArgumentNullException">引數 "defaultValue" 為 null!</exception>
		protected Object LoadSetting(XmlDocument doc, String name, Object defaultValue)
		{
			if (doc == null)
			{
				throw new ArgumentNullException("doc");
			}

			if (String.IsNullOrEmpty(name))
			{
				throw new ArgumentNullException("name");
			}

			if (defaultValue == null)
			{
				throw new ArgumentNullException("defaultValue");
			}

			// The path is relative to the document, hence the "Options/" prefix that SaveSetting
			// leaves out. A missing element returns defaultValue unchanged.
			XmlNode node = doc.SelectSingleNode("Options/" + name);

			if (node == null)
			{
				return defaultValue;
			}

			String value = node.InnerText;

			// The runtime type of defaultValue picks the parser. The returned object therefore has
			// that same type, and the caller's unboxing cast matches it.
			if (defaultValue is String)
			{
				return value;
			}

			if (defaultValue is int)
			{
				Int32 val;

				// Text that cannot be parsed falls back to the default rather than throwing. The
				// Single and Boolean branches below do the same.
				if (Int32.TryParse(value, out val))
				{
					return val;
				}
				else
				{
					return defaultValue;
				}
			}

			if (defaultValue is Single)
			{
				Single val;

				if (Single.TryParse(value, out val))
				{
					return val;
				}
				else
				{
					return defaultValue;
				}
			}

			if (defaultValue is Boolean)
			{
				Boolean val;

				// Boolean.TryParse ignores case and surrounding white space, so "True", as written
				// by Save, and "true" both load.
				if (Boolean.TryParse(value, out val))
				{
					return val;
				}
				else
				{
					return defaultValue;
				}
			}

			if (defaultValue is Enum)
			{
				try
				{
					// Enum.Parse accepts a member name such as "Low", and also numeric text such
					// as "2".
					return Enum.Parse(defaultValue.GetType(), value);
				}
				catch (ArgumentException)
				{
					return defaultValue;
				}
			}

			// A default of any type not handled above is returned as it is, and the stored text is
			// ignored.
			return defaultValue;
		}

		/// <summary>
		/// 讀取遊戲設定。
		/// </summary>
		public void Load()
		{
			try
			{
				//若該設定檔存在
				if (File.Exists(GetOptionsFile()) == true)
				{
					// A missing file skips everything inside, so all settings keep their current
					// values.
					XmlDocument doc = new XmlDocument();

					try
					{
						//開啟該設定檔
						doc.Load(GetOptionsFile());
					}
					catch
					{
						// A file that exists but cannot be parsed as XML is skipped without any
						// message, and the current values stay.
						return;
					}

					try
					{
						// Each setting is read in its own try block, so one failing entry does not
						// stop the rest. Assigning through the properties reruns their checks and
						// raises OptionsUpdate once for each setter that raises it.
						GraphicsDevice = (Int32)LoadSetting(doc, "GraphicsDevice", GraphicsDevice);
					}
					catch
					{
					}
					try
					{
						SoundDevice = (Int32)LoadSetting(doc, "SoundDevice", SoundDevice);
					}
					catch
					{
					}
					try
					{
						InputDevice = (Int32)LoadSetting(doc, "InputDevice", InputDevice);
					}
					catch
					{
					}

					// A new Resolution is filled part by part. Each part falls back to the value
					// of the current Resolution when its element is missing or unreadable.
					Resolution resolution = new Resolution();

					try
					{
						resolution.Size.Width = (Int32)LoadSetting(doc, "Resolution/Size/Width", Resolution.Size.Width);
					}
					catch { }
					try
					{
						resolution.Size.Height = (Int32)LoadSetting(doc, "Resolution/Size/Height", Resolution.Size.Height);
					}
					catch { }

					try
					{
						resolution.Proportion.Width = (Int32)LoadSetting(doc, "Resolution/Proportion/Width", Resolution.Proportion.Width);
					}
					catch { }
					try
					{
						resolution.Proportion.Height = (Int32)LoadSetting(doc, "Resolution/Proportion/Height", Resolution.Proportion.Height);
					}
					catch { }

					try
					{
						resolution.Bounds.X = (Int32)LoadSetting(doc, "Resolution/Bounds/X", Resolution.Bounds.X);
					}
					catch { }
					try
					{
						resolution.Bounds.Y = (Int32)LoadSetting(doc, "Resolution/Bounds/Y", Resolution.Bounds.Y);
					}
					catch { }
					try
					{
						resolution.Bounds.Width = (Int32)LoadSetting(doc, "Resolution/Bounds/Width", Resolution.Bounds.Width);
					}
					catch { }
					try
					{
						resolution.Bounds.Height = (Int32)LoadSetting(doc, "Resolution/Bounds/Height", Resolution.Bounds.Height);
					}
					catch { }

					try
					{
						resolution.FontScale = (Single)LoadSetting(doc, "Resolution/FontScale", Resolution.FontScale);
					}
					catch { }

					try
					{
						resolution.StateArea.X = (Int32)LoadSetting(doc, "Resolution/StateArea/X", Resolution.StateArea.X);
					}
					catch { }
					try
					{
						resolution.StateArea.Y = (Int32)LoadSetting(doc, "Resolution/StateArea/Y", Resolution.StateArea.Y);
					}
					catch { }
					try
					{
						resolution.StateArea.Width = (Int32)LoadSetting(doc, "Resolution/StateArea/Width", Resolution.StateArea.Width);
					}
					catch { }
					try
					{
						resolution.StateArea.Height = (Int32)LoadSetting(doc, "Resolution/StateArea/Height", Resolution.StateArea.Height);
					}
					catch { }

					try
					{
						resolution.CommentArea.X = (Int32)LoadSetting(doc, "Resolution/CommentArea/X", Resolution.CommentArea.X);
					}
					catch { }
					try
					{
						resolution.CommentArea.Y = (Int32)LoadSetting(doc, "Resolution/CommentArea/Y", Resolution.CommentArea.Y);
					}
					catch { }
					try
					{
						resolution.CommentArea.Width = (Int32)LoadSetting(doc, "Resolution/CommentArea/Width", Resolution.CommentArea.Width);
					}
					catch { }
					try
					{
						resolution.CommentArea.Height = (Int32)LoadSetting(doc, "Resolution/CommentArea/Height", Resolution.CommentArea.Height);
					}
					catch { }

					// All of the resolution parts take effect together in this single assignment.
					Resolution = resolution;

					try
					{
						FullScreen = (Boolean)LoadSetting(doc, "FullScreen", FullScreen);
					}
					catch
					{
					}

					try
					{
						// A stored "None" parses, but the Graphics setter then throws. The catch
						// discards the error, and the previous level is kept.
						Graphics = (Level)LoadSetting(doc, "Graphics", Graphics);
					}
					catch
					{
					}
					try
					{
						DialogueColor = (String)LoadSetting(doc, "DialogueColor", DialogueColor);
					}
					catch
					{
					}
					try
					{
						DialogueAlpha = (Single)LoadSetting(doc, "DialogueAlpha", DialogueAlpha);
					}
					catch
					{
					}
					try
					{
						SystemVolume = (Single)LoadSetting(doc, "SystemVolume", SystemVolume);
					}
					catch
					{
					}
					try
					{
						BgmVolume = (Single)LoadSetting(doc, "BgmVolume", BgmVolume);
					}
					catch
					{
					}
					try
					{
						SeVolume = (Single)LoadSetting(doc, "SeVolume", SeVolume);
					}
					catch
					{
					}
					try
					{
						VoiceVolume = (Single)LoadSetting(doc, "VoiceVolume", VoiceVolume);
					}
					catch
					{
					}
					try
					{
						VoiceHighlight = (Boolean)LoadSetting(doc, "VoiceHighlight", VoiceHighlight);
					}
					catch
					{
					}
					try
					{
						TextSynchro = (Boolean)LoadSetting(doc, "TextSynchro", TextSynchro);
					}
					catch
					{
					}
					try
					{
						TextSpeed = (Level)LoadSetting(doc, "TextSpeed", TextSpeed);
					}
					catch
					{
					}
					try
					{
						AutoSpeed = (Level)LoadSetting(doc, "AutoSpeed", AutoSpeed);
					}
					catch
					{
					}
					try
					{
						QuickReadOnly = (Boolean)LoadSetting(doc, "QuickReadOnly", QuickReadOnly);
					}
					catch
					{
					}
					try
					{
						SelectedShow = (Boolean)LoadSetting(doc, "SelectedShow", SelectedShow);
					}
					catch
					{
					}
					try
					{
						TitleShow = (Boolean)LoadSetting(doc, "TitleShow", TitleShow);
					}
					catch
					{
					}
					try
					{
						QuickSave = (Boolean)LoadSetting(doc, "QuickSave", QuickSave);
					}
					catch
					{
					}
					try
					{
						Shock = (ShockMethod)LoadSetting(doc, "Shock", Shock);
					}
					catch
					{
					}
					try
					{
						// Language is loaded before the fonts, so the check after the font loop
						// adds a default for the loaded language.
						Language = (String)LoadSetting(doc, "Language", Language);
					}
					catch
					{
					}

					// Font entries from the file are merged into the dictionary. Entries already
					// in memory for languages that are not in the file are kept.
					XmlNode fonts = doc.SelectSingleNode("Options/Font");
					if (fonts != null)
					{
						foreach (XmlNode font in fonts.ChildNodes)
						{
							if (font.NodeType == XmlNodeType.Element)
							{
								try
								{
									// The element's own name rebuilds the path. With "@default" as
									// the fallback, the text is returned as it is.
									String setting = (String)LoadSetting(doc, "Font/" + font.Name, "@default");
									if (_font.ContainsKey(font.Name))
									{
										_font[font.Name] = setting;
									}
									else
									{
										_font.Add(font.Name, setting);
									}
								}
								catch
								{
								}
							}
						}
					}
					// This keeps the same rule that Save and the Font getter keep: the current
					// language always has an entry.
					if (!_font.ContainsKey(Language))
					{
						_font.Add(Language, "@default");
					}
				}
			}
			catch (Exception ex)
			{
				// Errors outside the per-setting try blocks end here, for example a null
				// SettingFolder. Those errors stop the rest of the load.
				MessageBox.Show("An Error occured while loading options.\n" + ex.Message);
			}
		}
		#endregion

		#region 設定型別轉換與字串轉換處理
		/// <summary>
		/// 將文字等級值轉換為等級值。
		/// </summary>
		/// <param name="value">要轉換的文字等級值。</param>
		/// <returns>傳回與文字等級值等值的 <see cref="GameOptions.Level"/>，否則傳回 <see cref="GameOptions.Level.None"/>。</returns>
		protected Level ParseLevel(String value)
		{
			// The match is exact and case-sensitive. For example, "low" or "" gives Level.None.
			if (value == "Low")
			{
				return Level.Low;
			}
			else if (value == "Mid")
			{
				return Level.Mid;
			}
			else if (value == "High")
			{
				return Level.High;
			}
			else
			{
				return Level.None;
			}
		}

		/// <summary>
		/// 使用設定值的字串來設定遊戲設定。
		/// </summary>
		/// <param name="title">設定值的名字。</param>
		/// <param name="value">設定值的字串。</param>
		/// <exception cref="System.ArgumentNullException">引數 "value" 的值為 null!</exception>
		/// <exception cref="System.FormatException">設定值不相容於設定值的類別，無法轉換成相對應的值!</exception>
		public void SetValue(String title, String value)
		{
			// Only these names are handled. Any other title, including device, resolution, Shock
			// and Language, is ignored without an error. For a level name, text that cannot be
			// parsed becomes None: the Graphics and AutoSpeed setters then throw, while TextSpeed
			// stores it.
			if (title == "Graphics")
			{
				Graphics = ParseLevel(value);
			}
			else if (title == "DialogueColor")
			{
				DialogueColor = value;
			}
			else if (title == "DialogueAlpha")
			{
				// Single.Parse uses the current culture and throws FormatException on bad text.
				// The setter then throws ArgumentOutOfRangeException for a value outside 0 to 1.
				DialogueAlpha = Single.Parse(value);
			}
			else if (title == "SystemVolume")
			{
				SystemVolume = Single.Parse(value);
			}
			else if (title == "BgmVolume")
			{
				BgmVolume = Single.Parse(value);
			}
			else if (title == "SeVolume")
			{
				SeVolume = Single.Parse(value);
			}
			else if (title == "VoiceVolume")
			{
				VoiceVolume = Single.Parse(value);
			}
			else if (title == "VoiceHighlight")
			{
				// Boolean.Parse accepts only "true" or "false", ignoring case. Any other text
				// throws FormatException.
				VoiceHighlight = Boolean.Parse(value);
			}
			else if (title == "TextSynchro")
			{
				TextSynchro = Boolean.Parse(value);
			}
			else if (title == "TextSpeed")
			{
				TextSpeed = ParseLevel(value);
			}
			else if (title == "AutoSpeed")
			{
				AutoSpeed = ParseLevel(value);
			}
			else if (title == "QuickReadOnly")
			{
				QuickReadOnly = Boolean.Parse(value);
			}
			else if (title == "SelectedShow")
			{
				SelectedShow = Boolean.Parse(value);
			}
			else if (title == "TitleShow")
			{
				TitleShow = Boolean.Parse(value);
			}
			else if (title == "QuickSave")
			{
				QuickSave = Boolean.Parse(value);
			}
		}

		/// <summary>
		/// 將等級值轉換為文字等級值。
		/// </summary>
		/// <param name="value">要轉換的等級值。</param>
		/// <returns>傳回與等級值等值的字串。</returns>
		protected String ToStringLevel(Level value)
		{
			// This maps each level to its name. Those names are the same strings that ParseLevel
			// accepts.
			switch (value)
			{
				case Level.High:
					{
						return "High";
					}
				case Level.Mid:
					{
						return "Mid";
					}
				case Level.Low:
					{
						return "Low";
					}
				case Level.None:
					{
						return "None";
					}
				// A number cast to Level that matches no member also gives "None".
				default:
					{
						//Level 沒有定義這個值
						return "None";
					}
			}
		}

		/// <summary>
		/// 獲取遊戲設定的字串形式。
		/// </summary>
		/// <param name="title">設定值的名字。</param>
		/// <returns>傳回遊戲設定的字串形式，未知的名字傳回空字串。</returns>
		public String GetValue(String title)
		{
			// The enum ToString gives the same names that ParseLevel reads, so GetValue output
			// passed to SetValue sets the same level.
			if (title == "Graphics")
			{
				return Graphics.ToString();
			}
			else if (title == "DialogueColor")
			{
				return DialogueColor.ToString();
			}
			else if (title == "DialogueAlpha")
			{
				// Numbers are formatted in the current culture, which matches the Single.Parse
				// that SetValue uses.
				return DialogueAlpha.ToString();
			}
			else if (title == "SystemVolume")
			{
				return SystemVolume.ToString();
			}
			else if (title == "BgmVolume")
			{
				return BgmVolume.ToString();
			}
			else if (title == "SeVolume")
			{
				return SeVolume.ToString();
			}
			else if (title == "VoiceVolume")
			{
				return VoiceVolume.ToString();
			}
			else if (title == "VoiceHighlight")
			{
				return VoiceHighlight.ToString();
			}
			else if (title == "TextSynchro")
			{
				return TextSynchro.ToString();
			}
			else if (title == "TextSpeed")
			{
				return TextSpeed.ToString();
			}
			else if (title == "AutoSpeed")
			{
				return AutoSpeed.ToString();
			}
			else if (title == "QuickReadOnly")
			{
				return QuickReadOnly.ToString();
			}
			else if (title == "SelectedShow")
			{
				return SelectedShow.ToString();
			}
			else if (title == "TitleShow")
			{
				return TitleShow.ToString();
			}
			else if (title == "QuickSave")
			{
				return QuickSave.ToString();
			}
			else
			{
				// An unknown title gives an empty string rather than an exception.
				return String.Empty;
			}
		}
		#endregion
	}
}
