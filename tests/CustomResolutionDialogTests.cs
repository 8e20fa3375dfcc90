/*
 * Checks the setting that CustomResolutionDialog hands back through its Resolution property:
 * screen bounds no larger than the resolution, the proportion it works out, and the areas it keeps
 * or clears.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using NortaLix.GalCore;
using NortaLix.GameSetting;
using Xunit;

namespace NortaLix.Tests
{
	public class CustomResolutionDialogTests
	{
		/// <summary>
		/// Sets a resolution whose proportion equals its size and whose comment area is fixed, then
		/// reads the dialog's version back before the dialog is disposed.
		/// </summary>
		private static Resolution RoundTrip(Size size, Rectangle bounds, Rectangle stateArea)
		{
			using (CustomResolutionDialog dialog = new CustomResolutionDialog())
			{
				dialog.Resolution = new Resolution(size, size, bounds, 1F, stateArea, new Rectangle(0, 500, 800, 100));
				return dialog.Resolution;
			}
		}

		[Fact]
		public void ScreenLargerThanTheSizeIsClampedAtFourToThree()
		{
			// A 1000x750 screen inside an 800x600 resolution is expected back as 800x600 at the
			// origin.
			Resolution r = RoundTrip(new Size(800, 600), new Rectangle(0, 0, 1000, 750), Rectangle.Empty);
			Assert.Equal(new Rectangle(0, 0, 800, 600), r.Bounds);

			using (CustomResolutionDialog dialog = new CustomResolutionDialog())
			{
				// Setting a size box to a value is expected to leave the bounds untouched, offsets
				// included.
				dialog.Resolution = new Resolution(new Size(800, 600), new Size(4, 3), new Rectangle(0, 300, 400, 300), 1F, Rectangle.Empty, Rectangle.Empty);
				((NumericUpDown)dialog.Controls.Find("nudScreenWidth", true)[0]).Value = 800;
				Assert.Equal(new Rectangle(0, 300, 400, 300), dialog.Resolution.Bounds);
				dialog.Resolution = new Resolution(new Size(800, 600), new Size(4, 3), new Rectangle(400, 0, 400, 300), 1F, Rectangle.Empty, Rectangle.Empty);
				((NumericUpDown)dialog.Controls.Find("nudScreenHeight", true)[0]).Value = 600;
				Assert.Equal(new Rectangle(400, 0, 400, 300), dialog.Resolution.Bounds);
			}
		}

		[Fact]
		public void PreviewDrawsACommentBoxThatScalesToNoWidth()
		{
			Resolution r = new Resolution(new Size(1280, 960), new Size(4, 3), new Rectangle(0, 0, 1280, 960), 1.6F, Rectangle.Empty, new Rectangle(0, 0, 1, 100));
			using (CustomResolutionDialog dialog = new CustomResolutionDialog())
			{
				dialog.Resolution = r;
				Assert.Equal(r.CommentArea, dialog.Resolution.CommentArea);
			}
		}

		[Fact]
		public void ProportionStateAreaAndFontScaleAreReadBack()
		{
			// From a 1366x768 resolution the dialog is expected to report 16:9, clear the state
			// area and keep the comment area; a 1000x1000 resolution keeps 1000x1000 as its
			// proportion.
			Resolution r = RoundTrip(new Size(1366, 768), new Rectangle(0, 0, 1024, 768), new Rectangle(1024, 0, 0, 768));
			Assert.Equal(new Size(16, 9), r.Proportion);
			Assert.Equal(Rectangle.Empty, r.StateArea);
			Assert.Equal(new Rectangle(0, 500, 800, 100), r.CommentArea);
			Assert.Equal(1.28F, r.FontScale);
			Assert.Equal(new Size(1000, 1000), RoundTrip(new Size(1000, 1000), new Rectangle(0, 0, 800, 600), Rectangle.Empty).Proportion);
		}
	}
}
