/*
 * Wraps a string to a width by measuring it one character at a time, then draws the lines,
 * optionally centring each line horizontally and the whole block vertically in the rectangle.
 */
namespace bririlin.unity.ui {
using System.Collections.Generic;

	/// <summary>
	/// 文字列を矩形に折り返して描く
	/// </summary>
	public class TextLayout {
		public const int VCENTER = 32;	//縦方向を中央にそろえる（横は Graphics.HCENTER）

		/// <summary>
		/// 文字列を w×h の矩形内に折り返して描く（改行文字でも改行する）
		/// </summary>
		/// <param name="color">文字色</param>
		/// <param name="lineSpace">行間（画素）</param>
		/// <param name="anchor">Graphics.HCENTER で行を中央、VCENTER で全体を縦中央にそろえる</param>
		public static void Draw( Graphics g, string text, int x, int y, int w, int h, int color, int lineSpace, int anchor ) {
			Font font = g.GetFont( null );
			List< string > lines = new List< string >();
			foreach ( string para in text.Split( '\n' ) ) {
				int start = 0;
				// The substring grows one character at a time. Once it holds at least two
				// characters and is wider than w, the line ends before the last character and the
				// next line starts with it. So a single character wider than w still gets a line
				// of its own.
				for ( int i = 1; i <= para.Length; i++ ) {
					if ( i - start > 1 && font.StringWidth( para.Substring( start, i - start ) ) > w ) {
						lines.Add( para.Substring( start, i - 1 - start ) );
						start = i - 1;
					}
				}
				lines.Add( para.Substring( start ) );
			}
			int lineHeight = font.GetSize() + lineSpace;
			if ( ( anchor & VCENTER ) != 0 ) {
				// The block's height is the line count times lineHeight, minus the trailing space.
				// For example, 3 lines at size 12 with a space of 4 give 3*16-4=44, and with h=60
				// this moves y down by 8.
				y += ( h - ( lines.Count * lineHeight - lineSpace ) ) / 2;
			}
			g.SetColor( color );
			for ( int i = 0; i < lines.Count; i++ ) {
				if ( ( anchor & Graphics.HCENTER ) != 0 ) {
					g.DrawString( lines[ i ], x + w / 2, y + i * lineHeight, Graphics.HCENTER );
				} else {
					g.DrawString( lines[ i ], x, y + i * lineHeight );
				}
			}
		}
	}
}
