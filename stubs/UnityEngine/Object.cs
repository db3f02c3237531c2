// Stand-in for the Unity engine (UnityEngine): objects, shaders, materials and textures.
// Shaders are "compiled" only as far as their name; textures keep their pixels in memory.
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

namespace UnityEngine {
	/// <summary>
	/// Materials built from shader source text register a Shader under the name between the first
	/// pair of double quotes, and Shader.Find returns only those registered shaders. Textures keep
	/// a Color array, allocated on first use and indexed row by row from the bottom. EncodeToPNG
	/// writes that array out top row first as an 8-bit RGBA PNG, while LoadImage reads back only
	/// the width and height.
	/// </summary>
	public class Object {
		public string name;
		/// <summary>
		/// Destroy does nothing here, whereas Unity destroys the object.
		/// </summary>
		public static void Destroy(Object obj) { }
		public override string ToString() { return name; }
	}

	public class Shader : Object {
		static readonly Dictionary<string, Shader> known_ = new Dictionary<string, Shader>();

		// only shaders that some Material has compiled can be found
		public static Shader Find(string name) {
			Shader shader;
			lock (known_) { return known_.TryGetValue(name, out shader) ? shader : null; }
		}

		internal static Shader Compile(string source) {
			int q = source.IndexOf('"');
			int e = q < 0 ? -1 : source.IndexOf('"', q + 1);
			if (!source.TrimStart().StartsWith("Shader") || e < 0) return null;
			Shader shader = new Shader();
			shader.name = source.Substring(q + 1, e - q - 1);
			lock (known_) { known_[shader.name] = shader; }
			return shader;
		}
	}

	public class Material : Object {
		public Shader shader;
		public Texture mainTexture;
		public Color color = Color.white;

		public Material(string contents) { shader = Shader.Compile(contents); }
		public Material(Shader shader) { this.shader = shader; }
	}

	public class Texture : Object {
		public int width;
		public int height;
		public FilterMode filterMode = FilterMode.Bilinear;
		public TextureWrapMode wrapMode = TextureWrapMode.Repeat;
	}

	public class Texture2D : Texture {
		public TextureFormat format;
		Color[] pixels_;

		public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true) { }
		public Texture2D(int width, int height, TextureFormat format, bool mipChain) {
			this.width = width;
			this.height = height;
			this.format = format;
		}

		Color[] Pixels() {
			if (pixels_ == null) pixels_ = new Color[width * height];
			return pixels_;
		}

		public Color GetPixel(int x, int y) { return Pixels()[y * width + x]; }
		public void SetPixel(int x, int y, Color color) { Pixels()[y * width + x] = color; }
		public Color[] GetPixels() { return (Color[])Pixels().Clone(); }
		public Color[] GetPixels(int x, int y, int blockWidth, int blockHeight) {
			Color[] src = Pixels(), dst = new Color[blockWidth * blockHeight];
			for (int j = 0; j < blockHeight; j++) {
				System.Array.Copy(src, (y + j) * width + x, dst, j * blockWidth, blockWidth);
			}
			return dst;
		}
		public void SetPixels(Color[] colors) { SetPixels(0, 0, width, height, colors); }
		public void SetPixels(int x, int y, int blockWidth, int blockHeight, Color[] colors) {
			Color[] dst = Pixels();
			for (int j = 0; j < blockHeight; j++) {
				System.Array.Copy(colors, j * blockWidth, dst, (y + j) * width + x, blockWidth);
			}
		}
		/// <summary>
		/// Apply does nothing here; in Unity it uploads pixel changes to the GPU, but these pixels
		/// are read straight from memory.
		/// </summary>
		public void Apply() { }

		// RGBA 8-bit PNG, rows from the top as PNG stores them (Unity's row 0 is the bottom)
		public byte[] EncodeToPNG() {
			Color[] px = Pixels();
			MemoryStream raw = new MemoryStream();
			for (int y = height - 1; y >= 0; y--) {
				raw.WriteByte(0);
				for (int x = 0; x < width; x++) {
					Color c = px[y * width + x];
					raw.WriteByte(ToByte(c.r)); raw.WriteByte(ToByte(c.g)); raw.WriteByte(ToByte(c.b)); raw.WriteByte(ToByte(c.a));
				}
			}
			MemoryStream z = new MemoryStream();
			using (ZLibStream zs = new ZLibStream(z, CompressionLevel.Fastest, true)) { raw.Position = 0; raw.CopyTo(zs); }
			MemoryStream png = new MemoryStream();
			png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 }, 0, 8);
			byte[] ihdr = new byte[13];
			BigEndian(ihdr, 0, width); BigEndian(ihdr, 4, height);
			ihdr[8] = 8; ihdr[9] = 6;
			Chunk(png, "IHDR", ihdr);
			Chunk(png, "IDAT", z.ToArray());
			Chunk(png, "IEND", new byte[0]);
			return png.ToArray();
		}

		// reads the size from the PNG header; the stand-in does not decode the picture
		public bool LoadImage(byte[] data) {
			if (data == null || data.Length < 24 || data[1] != 'P' || data[2] != 'N' || data[3] != 'G') return false;
			width = (data[16] << 24) | (data[17] << 16) | (data[18] << 8) | data[19];
			height = (data[20] << 24) | (data[21] << 16) | (data[22] << 8) | data[23];
			pixels_ = null;
			return true;
		}

		static byte ToByte(float f) { return (byte)(f <= 0 ? 0 : f >= 1 ? 255 : (int)(f * 255f + 0.5f)); }

		static void BigEndian(byte[] b, int at, int v) {
			b[at] = (byte)(v >> 24); b[at + 1] = (byte)(v >> 16); b[at + 2] = (byte)(v >> 8); b[at + 3] = (byte)v;
		}

		static void Chunk(Stream s, string type, byte[] data) {
			byte[] head = new byte[8];
			BigEndian(head, 0, data.Length);
			for (int i = 0; i < 4; i++) head[4 + i] = (byte)type[i];
			s.Write(head, 0, 8);
			s.Write(data, 0, data.Length);
			uint crc = 0xffffffffu;
			for (int i = 4; i < 8 + data.Length; i++) {
				crc ^= i < 8 ? head[i] : data[i - 8];
				for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? 0xedb88320u ^ (crc >> 1) : crc >> 1;
			}
			byte[] tail = new byte[4];
			BigEndian(tail, 0, (int)~crc);
			s.Write(tail, 0, 4);
		}
	}

	public class TextAsset : Object {
		public byte[] bytes;
		public string text { get { return System.Text.Encoding.UTF8.GetString(bytes); } }
	}

	public class MonoBehaviour : Object {
	}
}
