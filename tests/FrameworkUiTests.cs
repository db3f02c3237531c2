/*
 * Tests for the UI side against the StandIn engine: packing images into atlases, building and
 * finding shaders from the draw state, drawing through Graphics in screen pixels, and the
 * text-entry panel. The atlas tests cover margins, freed space, compaction and placement hints.
 * Every test image is filled with one color whose red channel acts as a tag, so reading an atlas
 * pixel shows which image landed there. Atlases live in the ImageAtlasManager singleton, and each
 * test uses its own atlas id (0, 2, 3, 4).
 */
using System.Linq;
using bririlin.unity.graphics;
using bririlin.unity.ui;
using UnityEngine;
using Xunit;
using Graphics = bririlin.unity.ui.Graphics;

// フレームワークの UI 部分 (画像アトラス、シェーダー、描画、入力パネル)
// エンジンの代役とシングルトンを共有するので、同じコレクションで順に走らせる
[Collection("engine")]
public class FrameworkUiTests {
	/// <summary>
	/// Minimal application object, constructed before the atlas manager or the input panel is used.
	/// </summary>
	class App : IApplication {
		public override void Terminate() { }
	}

	// 1色で塗った名前付きの画像
	static Image Img(string name, int w, int h, float tag) {
		Texture2D tex = new Texture2D(w, h);
		tex.name = name;
		tex.SetPixels(Enumerable.Repeat(new Color(tag, 0, 0, 1), w * h).ToArray());
		return new Image(tex);
	}

	/// <summary>
	/// Creates a 64×64 atlas under the given id and returns it.
	/// </summary>
	static ImageAtlas Atlas(int id) {
		new App();
		ImageAtlasManager.GetInstance().CreateImageAtlas(id, 64, 64);
		return ImageAtlasManager.GetInstance().GetAtlas(id);
	}

	// ヒントの "名前,X,Y,W,H" から配置位置 "X,Y"
	static string Pos(ImageAtlas atlas, string name) {
		// Takes the first hint line that begins with the name and a comma. First throws if the
		// image has no place in the hint.
		string line = atlas.GetHint().Split('\n').First(l => l.StartsWith(name + ","));
		return string.Join(",", line.Split(',').Skip(1).Take(2));
	}

	static float Pixel(ImageAtlas atlas, int x, int y) {
		return atlas.GetImage().GetNativePixels(x, y, 1, 1)[0].r;
	}

	/// <summary>
	/// Order of the values: total pixels, used pixels, freed fragment pixels, registered images,
	/// images placed in the atlas.
	/// </summary>
	static int[] Info(ImageAtlas atlas) {
		int total, used, fragment, images, inAtlas;
		atlas.GetAtlasInfo(out total, out used, out fragment, out images, out inAtlas);
		return new[] { total, used, fragment, images, inAtlas };
	}

	[Fact]
	public void AtlasPacksImagesWithAMarginAndReusesFreedSpace() {
		new App();
		ImageAtlasManager.GetInstance().CreateImageAtlas(0, 60, 50);
		ImageAtlas atlas = ImageAtlasManager.GetInstance().GetAtlas(0);
		Image a = Img("A", 10, 10, 0.1f), b = Img("B", 20, 5, 0.2f), c = Img("C", 40, 8, 0.3f), d = Img("D", 5, 5, 0.4f);
		foreach (Image img in new[] { a, b, c, d }) img.ImageToAtlas(0);
		// A requested 60×50 atlas comes back 64 wide, and the total is 4096 = 64·64.
		Assert.Equal(64, atlas.GetImage().GetWidth());
		// A 1-pixel margin follows each image. A (10 wide) ends at x 10, so B starts at 11; B is 5
		// high, so C sits at y 6; C (40 wide) starts at 11 and reaches 51, where D starts. Used is
		// 545 = 100 + 100 + 320 + 25.
		Assert.Equal(new[] { "0,0", "11,0", "11,6", "51,0" }, new[] { "A", "B", "C", "D" }.Select(n => Pos(atlas, n)));
		Assert.Equal(new[] { 4096, 545, 0, 4, 4 }, Info(atlas));
		Assert.Equal(0.3f, Pixel(atlas, 11, 6));
		Assert.Equal(0f, atlas.GetImage().GetNativePixels(10, 0, 1, 1)[0].a);	// 余白
		Assert.Null(c.GetImage());	// 取り込まれた画像は自前のテクスチャを手放す

		b.Dispose();	// B の場所は空き領域になる
		// Freeing B drops used by its 100 pixels and counts them as fragment.
		Assert.Equal(new[] { 4096, 445, 100, 3, 3 }, Info(atlas));
		Image f = Img("F", 10, 5, 0.5f), g = Img("G", 15, 3, 0.6f);
		f.ImageToAtlas(0);
		g.ImageToAtlas(0);
		Assert.Equal("11,0", Pos(atlas, "F"));
		// F fits in B's old place. G goes below C, which covers y 6 to 13, so G starts at 15 after
		// the margin row.
		Assert.Equal("11,15", Pos(atlas, "G"));

		c.AtlasToImage();	// 自前のテクスチャに戻る
		Assert.Equal(0.3f, c.GetImage().GetPixel(0, 0).r);
		// Used was 445 + 50 + 45 = 540. Taking C's 320 back out leaves 220 used and 320 of
		// fragment.
		Assert.Equal(new[] { 4096, 220, 320, 4, 4 }, Info(atlas));
		Img("H", 100, 10, 0.7f).ImageToAtlas(0);	// 入らない画像は登録だけされる
		// H is 100 wide, more than the 64-pixel atlas, so the registered count rises to 5 while
		// the placed count stays 4.
		Assert.Equal(new[] { 4096, 220, 320, 5, 4 }, Info(atlas));
		Assert.DoesNotContain("\nH,", atlas.GetHint());	// 置き場所のない画像はヒントに出ない
	}

	[Fact]
	public void CompactionRepacksLargestFirst() {
		ImageAtlas atlas = Atlas(2);
		Image c1 = Img("c1", 30, 10, 0.1f), c2 = Img("c2", 10, 20, 0.2f), c3 = Img("c3", 20, 20, 0.3f);
		foreach (Image img in new[] { c1, c2, c3 }) img.ImageToAtlas(2);
		// c1 (30 wide) sits at 0, c2 (10 wide) at 31, and c3 at 31 + 10 + 1 = 42.
		Assert.Equal("42,0", Pos(atlas, "c3"));
		c1.Dispose();
		ImageAtlasManager.GetInstance().Compaction(2);
		// After c1 is freed, c3 (400 pixels) is placed before c2 (200). So c3 takes 0,0, c2
		// follows at 20 + 1 = 21, and nothing is left as fragment.
		Assert.Equal("0,0", Pos(atlas, "c3"));
		Assert.Equal("21,0", Pos(atlas, "c2"));
		Assert.Equal(0.3f, Pixel(atlas, 0, 0));
		Assert.Equal(0, Info(atlas)[2]);
	}

	[Fact]
	public void HintRestoresPlacesAndProtectsThem() {
		ImageAtlas first = Atlas(3);
		Img("HA", 20, 10, 0.1f).ImageToAtlas(3);
		Img("HB", 10, 30, 0.2f).ImageToAtlas(3);
		string hint = first.GetHint();
		// HA is 20 wide, so HB follows at 21.
		Assert.Equal("21,0", Pos(first, "HB"));

		ImageAtlas second = Atlas(4);
		second.SetHint(hint);
		// HB is added first to the hinted atlas, yet it keeps its hinted x of 21 instead of taking
		// 0,0.
		Img("HB", 10, 30, 0.2f).ImageToAtlas(4);
		Img("HA", 20, 10, 0.1f).ImageToAtlas(4);
		Img("HC", 30, 5, 0.3f).ImageToAtlas(4);
		Assert.Equal("21,0", Pos(second, "HB"));
		Assert.Equal(0.2f, Pixel(second, 21, 0));	// 後の画像に上書きされない
		// HC is placed after HB's hinted area: 21 + 10 + 1 = 32.
		Assert.Equal("32,0", Pos(second, "HC"));
		Img("HE", 10, 20, 0.4f).ImageToAtlas(4);
		ImageAtlasManager.GetInstance().Compaction(4);	// 詰め直してもヒントの場所は空けたまま
		Assert.Equal(0.1f, Pixel(second, 0, 0));
		string[] he = Pos(second, "HE").Split(',');
		// HE's pixel is read at whatever place the hint lists after compaction, and it still
		// carries HE's tag.
		Assert.Equal(0.4f, Pixel(second, int.Parse(he[0]), int.Parse(he[1])));
	}

	[Fact]
	public void ShaderBuilderNamesAndBuildsTheDrawStateShader() {
		Graphics g = new Graphics(0, 0, 1);
		ShaderBuilder b = new ShaderBuilder();
		b.Init(g, Img("op", 2, 2, 1f));
		// A fully opaque texture with no vertex colors gets the /Unc/ name and a shader that
		// outputs the texture as is.
		Assert.Equal("Bririlin/GUI/Unc/Texture-Opaque", b.GetName());
		Assert.Contains("combine texture }", b.GetCode());
		b.Init(g, Img("op", 2, 2, 1f), new[] { Color.white, new Color(1, 1, 1, 0.5f) });	// 頂点のアルファで薄める
		Assert.DoesNotContain("/Unc/", b.GetName());

		g.SetRenderMode(Graphics.RENDER_OPERATOR_ADD, 220, 35);	// 半透明の塗り
		b.Init(g, null, 220 / 255f);
		// Additive mode with alpha 220 builds the Shape-Add0 shader, whose code blends by source
		// alpha.
		Assert.Equal("Bririlin/GUI/Shape-Add0", b.GetName());
		Assert.Contains("Blend SrcAlpha OneMinusSrcAlpha, One OneMinusSrcAlpha", b.GetCode());
		Shader shader = b.ToShader();
		Assert.Equal(b.GetName(), shader.name);
		// ToShader gives a shader with the builder's name, and the builder compares equal to that
		// shader.
		Assert.True(b.Equals(shader));
	}

	[Fact]
	public void ShaderManagerFindsCompiledShadersAndKeepsRegisteredOnes() {
		ShaderManager sm = ShaderManager.GetInstance();
		// An unknown name returns null rather than throwing.
		Assert.Null(sm.Find("Bririlin/None"));
		Shader registered = new Shader();
		registered.name = "Test/Registered";	// エンジンは知らない
		sm.Regist(registered);
		// A registered shader is returned as the same instance, even though the engine has no such
		// name.
		Assert.Same(registered, sm.Find("Test/Registered"));
		ShaderBuilder b = new ShaderBuilder();
		b.Init(new Graphics(0, 0, 1));
		Assert.Equal(b.GetName(), b.ToShader().name);
		Assert.Equal(b.GetName(), sm.Find(b.GetName()).name);	// エンジンが作ったものを見つけて覚える
	}

	[Fact]
	public void GraphicsDrawsThroughTheEngineInScreenPixels() {
		StandIn.Reset();
		Graphics g = new Graphics(40, 0, 2f);
		g.SetOrigin(10, 20);
		g.SetColor(255, 0, 0);
		g.SetRenderMode(1, 220, 35);
		g.SetClip(0, 0, 30, 30);
		g.FillRect(20, 5, 40, 10);	// 右が切れる
		g.SetRenderMode(0, 255, 0);
		g.ClearClip();
		g.DrawString("あいう", 120, 0, Graphics.HCENTER);
		StandIn.FrameDraw fill = StandIn.FrameLog[0], text = StandIn.FrameLog[1];
		// Trace: the origin moves the rect to x 30..70, y 25..35. The clip, also moved by the
		// origin, is x 10..40, y 20..50, which cuts the width to 10. Doubled and shifted 40 right,
		// that gives x 30·2+40 = 100, y 25·2 = 50 and a size of 20×20.
		Assert.Equal(new Rect(100, 50, 20, 20), fill.Position);
		Assert.Equal(220 / 255f, fill.Color.a, 4);
		Assert.Equal("Bririlin/GUI/Shape-Add0", fill.Material.shader.name);
		Assert.Equal("あいう", text.Text);
		// The text centre is x 120+10 = 130, which becomes 130·2+40 = 300. Three 12-pixel
		// characters doubled are 72 wide, so the left edge is 300 − 36 = 264; y is 20·2 = 40 and
		// the height 12·2 = 24.
		Assert.Equal(new Rect(264, 40, 72, 24), text.Position);
	}
	/// <summary>
	/// One input frame: StandIn starts the frame, then the canvas reads key state from it.
	/// </summary>
	static Canvas Frame() {
		StandIn.BeginFrame();
		Canvas.GetInstance().UpdateKeyState();
		return Canvas.GetInstance();
	}
	[Fact]
	public void MainPanelHandsTheTypedTextToTheCallback() {
		new App();
		StandIn.Reset();
		string got = null;
		// The limit is 14 characters. The first Frame, before any typing, shows that the callback
		// has not fired yet.
		new kfw.panel.MainPanel("社名", "ABC", 14, 2, null).Show(Canvas.GetInstance(), t => got = t);
		Frame();
		Assert.Null(got);	// 入力中
		StandIn.Type("ゲーム開発株式会社ゲーム開発株式会社");
		Frame();
		// The 18 typed characters are cut to the first 14: the 9-character name once, plus its
		// first 5.
		Assert.Equal("ゲーム開発株式会社ゲーム開発", got);	// 14文字まで
	}
}
