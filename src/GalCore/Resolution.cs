using System;
using System.Drawing;

namespace NortaLix.GalCore
{
	/// <summary>
	/// 遊戲畫面大小與畫面配置。
	/// </summary>
	public class Resolution
	{
		/// <summary>
		/// 解析度。
		/// </summary>
		public Size Size;

		/// <summary>
		/// 畫面比例。
		/// </summary>
		public Size Proportion;

		/// <summary>
		/// 遊戲畫面的位置與大小。
		/// </summary>
		public Rectangle Bounds;

		/// <summary>
		/// 字型縮放比例。
		/// </summary>
		public Single FontScale;

		/// <summary>
		/// 狀態列的位置與大小。
		/// </summary>
		public Rectangle StateArea;

		/// <summary>
		/// 註解框的位置與大小。
		/// </summary>
		public Rectangle CommentArea;

		/// <summary>
		/// 建立空的遊戲畫面設定。
		/// </summary>
		public Resolution()
		{
		}

		/// <summary>
		/// 建立遊戲畫面設定。
		/// </summary>
		/// <param name="size">解析度。</param>
		/// <param name="proportion">畫面比例。</param>
		/// <param name="bounds">遊戲畫面的位置與大小。</param>
		/// <param name="fontScale">字型縮放比例。</param>
		/// <param name="stateArea">狀態列的位置與大小。</param>
		/// <param name="commentArea">註解框的位置與大小。</param>
		public Resolution(Size size, Size proportion, Rectangle bounds, Single fontScale, Rectangle stateArea, Rectangle commentArea)
		{
			Size = size;
			Proportion = proportion;
			Bounds = bounds;
			FontScale = fontScale;
			StateArea = stateArea;
			CommentArea = commentArea;
		}
	}
}
