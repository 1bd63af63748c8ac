/*
 * Lazily creates one ResourceManager over the assembly's resource table on first access and reads
 * the CR and EOF bitmaps from it, in the culture held in Culture.
 */
using System.Drawing;
using System.Globalization;
using System.Resources;

namespace Voice.Properties {
	// 埋込みリソース　改行・文末マーク画像と見本文書
	internal class Resources {
		private static ResourceManager rm;

		internal static ResourceManager ResourceManager {
			get {
				if( rm == null ) {
					rm = new ResourceManager( "Voice.Properties.Resources", typeof( Resources ).Assembly );
				}
				return rm;
			}
		}

		/// <summary>
		/// Left null, lookups use the current UI culture.
		/// </summary>
		internal static CultureInfo Culture { get; set; }

		internal static Bitmap CR {
			get { return (Bitmap)ResourceManager.GetObject( "CR", Culture ); }
		}

		internal static Bitmap EOF {
			get { return (Bitmap)ResourceManager.GetObject( "EOF", Culture ); }
		}
	}
}
