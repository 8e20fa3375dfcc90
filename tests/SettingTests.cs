/*
 * Drives the settings window through TestSetting and checks what it shows at start, what OK and
 * Cancel write to the options file, and how it reacts to an empty device list or a bad language
 * file. Each test gets a new working folder holding language.xml, device lists set through
 * environment variables, and a settings folder shared with a GameOptions instance that seeds and
 * reads back the file.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using NortaLix.GalCore;
using NortaLix.GameCore;
using NortaLix.GameSetting;
using Xunit;

namespace NortaLix.Tests
{
	/// <summary>
	/// The settings window as Program starts it, with its own settings folder.
	/// </summary>
	internal class TestSetting : Setting
	{
		/// <summary>
		/// Static because GetSettingFolder takes no argument: the test class sets it before each
		/// TestSetting is made.
		/// </summary>
		internal static String Folder;

		protected override String GetSettingFolder()
		{
			return Folder;
		}

		internal Int32 Adapter { get { return GraphicsDevice; } }
		internal Resolution SelectedResolution { get { return Resolution; } }
		internal Int32 Sound { get { return SoundDevice; } }
		internal GameOptions.ShockMethod ShockValue { set { Shock = value; } }
		internal Boolean FullScreenValue { set { FullScreen = value; } }

		internal T Find<T>(String name) where T : Control
		{
			return (T)Controls.Find(name, true)[0];
		}
	}

	public class SettingTests
	{
		private readonly GameOptions saved = GameOptionsTests.NewOptions();

		public SettingTests()
		{
			String folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			Directory.CreateDirectory(folder);
			File.WriteAllText(Path.Combine(folder, "language.xml"), "<language><item><name>en-US</name></item></language>");
			// Later tests overwrite language.xml by a relative path, which lands in this folder.
			Environment.CurrentDirectory = folder;
			// Two adapters, one sound device and no game controllers; an unset variable lists no
			// device.
			Environment.SetEnvironmentVariable("DIRECTX_ADAPTERS", "Display A;Display B");
			Environment.SetEnvironmentVariable("DIRECTX_SOUND_DEVICES", "Speakers");
			Environment.SetEnvironmentVariable("DIRECTX_GAME_CONTROLLERS", null);
			TestSetting.Folder = saved.SettingFolder;
		}

		[Fact]
		public void StartShowsTheSavedChoices()
		{
			saved.GraphicsDevice = 1;
			saved.Resolution = new Resolution(new Size(1000, 700), new Size(1000, 700), new Rectangle(0, 0, 800, 600), 1F, Rectangle.Empty, Rectangle.Empty);
			saved.Shock = GameOptions.ShockMethod.Window;
			// No sound device has ordinal 3 when only one is listed, and the window is expected to
			// fall back to 0.
			saved.SoundDevice = 3;
			saved.Save();

			using (TestSetting setting = new TestSetting())
			{
				Assert.Equal(1, setting.Adapter);
				// Adapter 1 is the second name in DIRECTX_ADAPTERS; the resolution box is expected
				// to hold 24 entries while the saved 1000x700 size is kept.
				Assert.Equal("Display B", setting.Find<ComboBox>("cbbGraphicsDevice").Text);
				Assert.Equal(24, setting.Find<ComboBox>("cbbResolution").Items.Count);
				Assert.Equal(new Size(1000, 700), setting.SelectedResolution.Size);
				Assert.True(setting.Find<RadioButton>("rdbShockWindow").Checked);
				Assert.Equal(0, setting.Sound);
				Assert.Equal(0, setting.Find<ComboBox>("cbbInputDevice").Items.Count);
			}
		}

		[Fact]
		public void NoAdapterOrNoSoundDeviceShowsItsMessageAndEndsTheProgram()
		{
			foreach (String devices in new String[] { "DIRECTX_ADAPTERS", "DIRECTX_SOUND_DEVICES" })
			{
				// Runs the built program under mono with one device list empty; xdotool waits for
				// a visible window titled exactly OK and clicks inside it, and the program must
				// then exit with code 0 within 30 seconds.
				ProcessStartInfo program = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GameSetting.exe") + "\"");
				program.UseShellExecute = false;
				program.EnvironmentVariables[devices] = "";
				using (Process setting = Process.Start(program))
				using (Process.Start("xdotool", "search --sync --onlyvisible --name ^OK$ mousemove --window %1 10 10 click 1"))
				{
					Assert.True(setting.WaitForExit(30000));
					Assert.Equal(0, setting.ExitCode);
				}
			}
		}

		[Fact]
		public void OkWritesTheChoicesAndCancelWritesNothing()
		{
			using (TestSetting setting = new TestSetting())
			{
				setting.ShockValue = GameOptions.ShockMethod.Gamepad;
				setting.FullScreenValue = false;
				// Button.PerformClick does nothing unless the button can be selected, so the form
				// is shown first.
				setting.Show();
				setting.AcceptButton.PerformClick();
			}
			GameOptions loaded = GameOptionsTests.LoadFrom(saved);
			Assert.Equal(GameOptions.ShockMethod.Gamepad, loaded.Shock);
			Assert.False(loaded.FullScreen);

			// The file text is kept to show that Cancel leaves it exactly as it was.
			String file = File.ReadAllText(saved.GetOptionsFile());
			using (TestSetting setting = new TestSetting())
			{
				setting.ShockValue = GameOptions.ShockMethod.None;
				setting.Show();
				setting.CancelButton.PerformClick();
			}
			Assert.Equal(file, File.ReadAllText(saved.GetOptionsFile()));
		}

		[Fact]
		public void DefaultFontBoxTurnsTheFontButtonOff()
		{
			using (TestSetting setting = new TestSetting())
			{
				CheckBox fontDefault = setting.Find<CheckBox>("ckbFontDefault");
				Assert.True(fontDefault.Checked);
				Assert.False(setting.Find<Button>("btnFont").Enabled);
				fontDefault.Checked = false;
				Assert.True(setting.Find<Button>("btnFont").Enabled);
			}
		}

		[Fact]
		public void LanguageFileOfTheWrongShapeThrows()
		{
			// An item with a code element instead of a name element is expected to make the
			// constructor throw InvalidDataException.
			File.WriteAllText("language.xml", "<language><item><code>en-US</code></item></language>");
			Assert.Throws<InvalidDataException>(() => new TestSetting());
		}

		[Fact]
		public void LanguageFromTheFileIsShownAndSavedWhenTheSavedOneDiffers()
		{
			// ja-JP differs from the language saved so far, so OK is expected to write it.
			File.WriteAllText("language.xml", "<language><item><name>ja-JP</name></item></language>");
			using (TestSetting setting = new TestSetting())
			{
				Assert.Equal("ja-JP", setting.Find<ComboBox>("cbbLanguage").SelectedItem);
				setting.Show();
				setting.AcceptButton.PerformClick();
			}
			GameOptions loaded = GameOptionsTests.LoadFrom(saved);
			Assert.Equal("ja-JP", loaded.Language);
		}

		[Fact]
		public void EnumerationGivesAdaptersOfOneNameDifferentDescriptionsAndRebuildsTheList()
		{
			Environment.SetEnvironmentVariable("DIRECTX_ADAPTERS", "Display;Display");
			// Calling twice checks that the list is rebuilt rather than appended to, and that
			// same-named adapters get different descriptions.
			Enumeration.Enumerate();
			Enumeration.Enumerate();
			Assert.Equal(2, Enumeration.AdapterInformationList.Count);
			Assert.NotEqual(Enumeration.AdapterInformationList[0].UniqueDescription, Enumeration.AdapterInformationList[1].UniqueDescription);
		}
	}
}
