/*
 * Exercises GameOptions: saving to and loading from an options file in a folder of its own,
 * keeping current values when loaded entries are bad, reading and writing named settings as text,
 * refusing out-of-range values, and raising OptionsUpdate. LoadFrom reads into a second instance,
 * so the values it checks can only come from the file.
 */
using System;
using System.Drawing;
using System.IO;
using NortaLix.GalCore;
using Xunit;

// The tests share the working folder, the stand-in's environment variables and Windows Forms.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NortaLix.Tests
{
	public class GameOptionsTests
	{
		/// <summary>
		/// Options in a new folder of their own under local application data.
		/// </summary>
		internal static GameOptions NewOptions()
		{
			GameOptions options = new GameOptions();
			// A GUID in "N" form is 32 hex digits without hyphens, giving each test an empty
			// folder that no other test or run shares.
			options.SettingFolder = "NortaLixTests/" + Guid.NewGuid().ToString("N");
			return options;
		}

		internal static GameOptions LoadFrom(GameOptions saved)
		{
			GameOptions loaded = new GameOptions();
			loaded.SettingFolder = saved.SettingFolder;
			loaded.Load();
			return loaded;
		}

		[Fact]
		public void SaveThenLoadRoundTripsEveryKindOfSetting()
		{
			GameOptions saved = NewOptions();
			saved.SoundDevice = 2;
			saved.Resolution = new Resolution(new Size(1280, 720), new Size(16, 9), new Rectangle(160, 0, 960, 720), 1.2F, new Rectangle(1, 2, 3, 4), new Rectangle(160, 0, 960, 48));
			saved.Graphics = GameOptions.Level.Low;
			saved.BgmVolume = 0.25F;
			saved.QuickSave = false;
			saved.Shock = GameOptions.ShockMethod.Window;
			// Fonts are kept per language: Gothic goes with ja-JP and Serif with en-US, and both
			// are expected to come back from the file when the language is switched.
			saved.Language = "ja-JP";
			saved.Font = "Gothic";
			saved.Language = "en-US";
			saved.Font = "Serif";
			saved.Save();

			GameOptions loaded = LoadFrom(saved);

			Assert.Equal(2, loaded.SoundDevice);
			Assert.Equal(new Size(1280, 720), loaded.Resolution.Size);
			Assert.Equal(new Size(16, 9), loaded.Resolution.Proportion);
			Assert.Equal(new Rectangle(160, 0, 960, 720), loaded.Resolution.Bounds);
			Assert.Equal(1.2F, loaded.Resolution.FontScale);
			Assert.Equal(new Rectangle(1, 2, 3, 4), loaded.Resolution.StateArea);
			Assert.Equal(new Rectangle(160, 0, 960, 48), loaded.Resolution.CommentArea);
			Assert.Equal(GameOptions.Level.Low, loaded.Graphics);
			Assert.Equal(0.25F, loaded.BgmVolume);
			Assert.False(loaded.QuickSave);
			Assert.Equal(GameOptions.ShockMethod.Window, loaded.Shock);
			Assert.Equal("Serif", loaded.Font);
			loaded.Language = "ja-JP";
			Assert.Equal("Gothic", loaded.Font);
		}

		[Fact]
		public void LoadKeepsTheCurrentValueForBadEntriesAndIgnoresAFileThatIsNotXml()
		{
			GameOptions options = NewOptions();
			// SeVolume out of range, SoundDevice not a number and Graphics not an accepted level
			// should leave the defaults 0.5, 0 and High, while the valid VoiceVolume still loads.
			File.WriteAllText(options.GetOptionsFile(),
				"<Options><SeVolume>1.5</SeVolume><SoundDevice>two</SoundDevice><Graphics>None</Graphics><VoiceVolume>0.25</VoiceVolume></Options>");
			options.Load();
			Assert.Equal(0.5F, options.SeVolume);
			Assert.Equal(0, options.SoundDevice);
			Assert.Equal(GameOptions.Level.High, options.Graphics);
			Assert.Equal(0.25F, options.VoiceVolume);

			// Text that is not XML must leave every value as the last load set it, here
			// VoiceVolume at 0.25.
			File.WriteAllText(options.GetOptionsFile(), "VoiceVolume=1");
			options.Load();
			Assert.Equal(0.25F, options.VoiceVolume);
		}

		[Fact]
		public void SetValueAndGetValueTakeTheNamedSettingsAsText()
		{
			GameOptions options = NewOptions();
			options.SetValue("AutoSpeed", "Low");
			Assert.Equal("Low", options.GetValue("AutoSpeed"));
			options.SetValue("TextSpeed", "low");
			Assert.Equal(GameOptions.Level.None, options.TextSpeed);
			// An unknown level name throws ArgumentOutOfRangeException, while text that is not a
			// number or a Boolean throws FormatException.
			Assert.Throws<ArgumentOutOfRangeException>(() => options.SetValue("Graphics", "Fast"));
			Assert.Throws<FormatException>(() => options.SetValue("BgmVolume", "loud"));
			Assert.Throws<FormatException>(() => options.SetValue("QuickSave", "yes"));
			options.SetValue("Shock", "None");
			Assert.Equal(GameOptions.ShockMethod.GamepadAndWindow, options.Shock);
			Assert.Equal(String.Empty, options.GetValue("Shock"));
		}

		[Fact]
		public void RefusedValuesStoreNothingAndOnlyTheListedSettersRaiseOptionsUpdate()
		{
			GameOptions options = NewOptions();
			Int32 raised = 0;
			options.OptionsUpdate += delegate { raised++; };

			// Refused values throw before anything is stored, so the defaults 0.75 and Mid stay
			// and no update is raised.
			Assert.Throws<ArgumentOutOfRangeException>(() => options.DialogueAlpha = 1.2F);
			Assert.Throws<ArgumentOutOfRangeException>(() => options.AutoSpeed = GameOptions.Level.None);
			Assert.Equal(0.75F, options.DialogueAlpha);
			Assert.Equal(GameOptions.Level.Mid, options.AutoSpeed);
			Assert.Equal(0, raised);

			options.DialogueAlpha = 1.0F;
			Assert.Equal(1, raised);
			// DialogueAlpha raises OptionsUpdate and Graphics does not, so the count stays at one.
			options.Graphics = GameOptions.Level.Low;
			Assert.Equal(1, raised);

			options.Font = "Serif";
			// A language with no font of its own gives "@default"; switching back to en-US
			// restores Serif.
			options.Language = "ja-JP";
			Assert.Equal("@default", options.Font);
			options.Language = "en-US";
			Assert.Equal("Serif", options.Font);
		}
	}
}
