/*
 * Picks and builds fixed-function Unity shaders for each drawing state. Init copies a Graphics
 * context, an optional image, colors and alpha into the public flags. GetNameId packs those flags
 * into a bit mask. That mask is the only input to GetName, which builds a cached shader name, and
 * to GetCode, which fills ShaderLab templates. ToShader compiles that source at runtime.
 * OutputShaders walks a tree of flag alternatives and writes the source of every combination to
 * files.
 */
using System;
using System.Collections.Generic;
using System.Text;

using bririlin.common.cfg;
using bririlin.unity.ui;
using bririlin.unity.io;
using bririlin.unity.util;

using UnityEngine;
using Graphics = bririlin.unity.ui.Graphics;

namespace bririlin.unity.graphics {

	public class ShaderBuilder {

		/// <summary>
		/// Each flag is a distinct power of two, so GetNameId can OR them together and GetName and
		/// GetCode can test each one on its own.
		/// </summary>
		private const int NAMEBIT_GUI = 0x1;
		private const int NAMEBIT_SETCLIP = 0x2;
		private const int NAMEBIT_USECLIP = 0x4;
		private const int NAMEBIT_MASKMODE = 0x8;
		private const int NAMEBIT_TEXTURE = 0x10;
		private const int NAMEBIT_BLEND = 0x20;
		private const int NAMEBIT_ADD = 0x40;
		private const int NAMEBIT_SUB = 0x80;
		private const int NAMEBIT_OPAQUE = 0x100;
		private const int NAMEBIT_TRANSPARENT = 0x200;
		private const int NAMEBIT_ALPHATEST = 0x400;
		private const int NAMEBIT_OPATRANS1 = 0x800;
		private const int NAMEBIT_OPATRANS2 = 0x1000;
		/// <summary>
		/// INDEX0 to INDEX2 choose the add or subtract variant from the two ratios in GetNameId; in
		/// GetCode, INDEX2 also lowers the render queue by one outside GUI mode.
		/// </summary>
		private const int NAMEBIT_INDEX0 = 0x2000;
		private const int NAMEBIT_INDEX1 = 0x4000;
		private const int NAMEBIT_INDEX2 = 0x8000;
		private const int NAMEBIT_UNICOLOR = 0x10000;
		/// <summary>
		/// If any clear bit is set, GetNameId returns only the clear bits, and GetName and GetCode
		/// switch to the screen-clear shader.
		/// </summary>
		private const int NAMEBIT_CLEAR_COLOR = 0x20000;
		private const int NAMEBIT_CLEAR_DEPTH = 0x40000;
		private const int NAMEBIT_CLEAR_STENCIL = 0x80000;
		private const int NAMEBIT_CLEAR = NAMEBIT_CLEAR_COLOR | NAMEBIT_CLEAR_DEPTH | NAMEBIT_CLEAR_STENCIL;

		/// <summary>
		/// Init sets these public fields and GetNameId reads them, so assigning them directly
		/// changes the chosen shader the same way.
		/// </summary>
		public bool setClip;// 描画対象が図形切れ領域で、かつアルファ値セットの場合はtrue
		public bool useClip;// クリップ図形の影響下ならtrue
		public bool maskMode;// マスクモードならtrue
		public bool useTexture;// テクスチャを使用するならtrue
		public bool useBlendColor;// ブレンドカラー使用ならtrue
		/// <summary>
		/// Init turns an add with full source ratio and zero destination ratio into the normal
		/// operator.
		/// </summary>
		public int renderOperator;// 描画演算子
		public int renderSrcAlpha;// α加算乗数
		public int renderDstAlpha;// α現在値乗数
		public bool isGUI;// GUIモードか
		/// <summary>
		/// Set to -1 when there is no image; otherwise it is the image's type, which Init may then
		/// override.
		/// </summary>
		public int alphaType;// アルファの種類
		/// <summary>
		/// A value of 1 or 2 forces alpha-test or transparent in Init and adds OPATRANS1 or
		/// OPATRANS2 outside GUI mode; other values, including the default -1, force nothing.
		/// </summary>
		public int opaTransOrder;// 不透明と透過を描画する順序
		public bool uniColor;// 単色テクスチャ指定か
		public bool clearDepth;// 深度クリアか
		public bool clearColor;// 色クリアか
		public bool clearStencil;// ステンシルクリアか

		/// <summary>
		/// Static map from name bits to name, shared by all instances and filled on first use by
		/// GetName; nothing in this class removes entries.
		/// </summary>
		private static Dictionary<int, string> nameCache_ = new Dictionary<int, string>();

		public ShaderBuilder() {
		}

		/// <summary>
		/// Passes null colors, so the vertex-color check for uniColor is skipped.
		/// </summary>
		public void Init(Graphics g, Image img=null, float alpha=1f, bool clipRegion=false, int opaTransOrder=-1, bool clearDepth=false, bool clearColor=false, bool clearStencil=false) {
			Init(g, img, (Color[])null, alpha, clipRegion, opaTransOrder, clearDepth, clearColor, clearStencil);
		}
		/// <summary>
		/// Must run before GetNameId, GetName, GetCode or ToShader, because those read only the
		/// fields set here; an active figure clip on g forces clipRegion to true.
		/// </summary>
		public void Init(Graphics g, Image img, Color[] colors, float alpha=1f, bool clipRegion=false, int opaTransOrder=-1, bool clearDepth=false, bool clearColor=false, bool clearStencil=false) {
			if (g.setFigureClip_) {
				clipRegion = true;
			}

			useTexture = img != null;

			// 描画演算設定
			renderOperator = g.renderOperator_;
			renderSrcAlpha = g.renderSrcRatio_;
			renderDstAlpha = g.renderDstRatio_;

			isGUI = g.IsRenderGUIMode();

			// 加算の1が抜けた時
			if (renderOperator == Graphics.RENDER_OPERATOR_ADD && renderSrcAlpha >= Graphics.RENDER_RATIO_MAX && renderDstAlpha == 0) {
				// Add with full source and no destination is plain source-over drawing, so it is
				// treated as normal; this keeps uniColor and the opaque variant open to it.
				renderOperator = Graphics.RENDER_OPERATOR_NORMAL;
			}

			// ブレンドカラー設定
			useBlendColor = (!clipRegion && g.blendMode_ == Graphics.BLENDMODE_BLEND);

			// クリップ設定
			setClip = clipRegion;
			// Mask mode needs all three: this draw writes the clip, a figure clip is active, and
			// that clip is a mask.
			useClip = g.clipEnable_;
			maskMode = setClip && g.setFigureClip_ && g.isFigureClipMask_;

			// テクスチャの単色判定
			uniColor = (
				!setClip
				&& img != null
				&& alpha >= 0.99f
				&& renderOperator == Graphics.RENDER_OPERATOR_NORMAL
				&& renderSrcAlpha >= Graphics.RENDER_RATIO_MAX
				&& g.blendMode_ == Graphics.BLENDMODE_DEFAULT
				);
			// Even at full alpha with default blending, one vertex color with any channel below 1
			// (for example a = 0.5) cancels uniColor, since the single-color variant ignores
			// vertex colors.
			if (uniColor && colors != null) {
				foreach (Color color in colors) {
					if (color.r < 1.0f || color.g < 1.0f || color.b < 1.0f || color.a < 1.0f) {
						uniColor = false;
						break;
					}
				}
			}

			// クリア
			this.clearDepth = clearDepth;
			this.clearColor = clearColor;
			this.clearStencil = clearStencil;

			// アルファ設定
			alphaType = -1;
			if (img != null) {
				// The image's own alpha type is the starting point; the overrides below may
				// replace it.
				alphaType = img.GetAlphaType();
			}

			// 透過と不透過の強制設定
			this.opaTransOrder = opaTransOrder;
			// A forced order replaces the image's type, and after that any non-normal operator
			// forces transparent in every case.
			if (opaTransOrder == 1) {
				alphaType = Image.ALPHA_TYPE_ALPHATEST;
			} else if (opaTransOrder == 2) {
				alphaType = Image.ALPHA_TYPE_TRANS;
			}
			if (renderOperator != Graphics.RENDER_OPERATOR_NORMAL) {
				alphaType = Image.ALPHA_TYPE_TRANS;
			}

			// Alpha below 0.01 turns opaque into alpha-test; alpha from 0.01 to 0.99 forces
			// transparent; above 0.99 the type is kept. For example, alpha 0.5 on an opaque image
			// gives ALPHA_TYPE_TRANS.
			if (alpha < 0.01f) {
				if (alphaType == Image.ALPHA_TYPE_OPAQUE) {
					alphaType = Image.ALPHA_TYPE_ALPHATEST;
				}
			} else if (alpha <= 0.99f) {
				if (alphaType != Image.ALPHA_TYPE_TRANS) {
					alphaType = Image.ALPHA_TYPE_TRANS;
				}
			}
		}

		/// <summary>
		/// Logs the name when Config.PRINT is set, then compiles the source by building a Material
		/// from it, keeps its shader and destroys the temporary material; nothing here caches the
		/// result.
		/// </summary>
		public Shader ToShader() {
			if (Config.PRINT) {
				Log.Info("ｼｪｰﾀﾞｰのﾗﾝﾀｲﾑ生成:" + GetName());
			}
			Material material = new Material(GetCode());
			Shader shader = material.shader;
			UnityEngine.Object.Destroy(material);

			return shader;
		}

		public string GetCode() {
			return GetCode(GetNameId());
		}
		/// <summary>
		/// Template priority is any clear bit first, then SETCLIP, then the normal image pass.
		/// Templates use single quotes inside verbatim strings, and these become double quotes
		/// after the angle-bracket placeholders are filled.
		/// </summary>
		private static string GetCode(int nameId) {
			string code = null;
			string name = GetName(nameId);
			string srcDst = "";
			string tex = "";
			string clip = "";
			string bind = "";
			// The defaults describe an opaque Geometry-queue pass without depth writes; opa is a
			// signed offset for the queue tag.
			string depth = "ZWrite Off";
			string alpha = "";
			string tag_queue = "Geometry";
			string tag_render = "Opaque";
			string prop_bld = "";
			string prop_col = "";
			int opa = 0;

			// The clear pass always passes the depth test. Color writes are masked unless
			// CLEAR_COLOR is set, depth is written only with CLEAR_DEPTH, and stencil is reset to
			// 0 only with CLEAR_STENCIL.
			if ((nameId & NAMEBIT_CLEAR) != 0) {
				/////////////////////
				// 画面クリアシェーダー

				string depthMask = "";
				string stencil= "";
				if ((nameId & NAMEBIT_CLEAR_COLOR) == 0) {
					depthMask = "ColorMask 0";
				}
				if ((nameId & NAMEBIT_CLEAR_DEPTH) != 0) {
					depth = "ZWrite On";
				}
				if ((nameId & NAMEBIT_CLEAR_STENCIL) != 0) {
					stencil = "Stencil { Ref 0 Comp always Pass replace }";
				}

				// Clear geometry binds only position and color, with no texture coordinates.
				bind = @"
                BindChannels {
                    Bind 'vertex', vertex
                    Bind 'color', color
                }";

				code = @"
                Shader '<name>' {
			        SubShader {
			            Tags {'Queue'='Geometry' 'IgnoreProjector'='True' 'RenderType'='Opaque'}
                        Pass {
                            Lighting Off <depth> Cull Off ZTest Always
			                <colorMask>
                            <bind>
			                <stencil>
                        }
			        }
			    }";
				code = code.Replace("<colorMask>", depthMask);
				code = code.Replace("<stencil>", stencil);

			} else if ((nameId & NAMEBIT_SETCLIP) != 0) {
				/////////////////////
				// マスクシェーダー
				string stencilId = "1";
				// Mask mode writes stencil 0 and a plain clip writes 1; the normal pass with
				// USECLIP draws only where stencil is not 0.
				if ((nameId & NAMEBIT_MASKMODE) != 0) {
					stencilId = "0";
				}

				// Blend Zero One leaves the color buffer unchanged, so this pass only writes
				// stencil where alpha is at least 0.01.
				code = @"
                Shader '<name>' {
			        Properties {
			            _MainTex ('Base (RGB)', 2D)  = 'white' {}
			        }
			        SubShader {
			            Tags {'Queue'='Transparent' 'IgnoreProjector'='True' 'RenderType'='Transparent'}
                        Pass {
                            Lighting Off ZWrite Off Cull Off
                            Blend Zero One
                            AlphaTest GEqual 0.01
                            Stencil { Ref <stencil> Comp always Pass replace }
                            <tex>
                        }
			        }
			    }";
				// Without the texture bit, the <tex> placeholder is replaced by an empty string.
				if ((nameId & NAMEBIT_TEXTURE) != 0) {
					tex = @"SetTexture [_MainTex] { combine texture }";
				}
				code = code.Replace("<stencil>", stencilId);
			} else {
				/////////////////////
				// 基本画像表示シェーダー

				if ((nameId & NAMEBIT_USECLIP) != 0) {
					clip = "Stencil { Ref 0 Comp NotEqual }";
				}

				// Single-color variants omit BindChannels and combine the texture alone, so vertex
				// colors are not applied.
				if ((nameId & NAMEBIT_UNICOLOR) == 0) {
					bind = @"
                    BindChannels {
                        Bind 'vertex', vertex
                        Bind 'texcoord', texcoord
                        Bind 'color', color
                    }";
				}

				// GUIはこの値を設定しない
				if ((nameId & NAMEBIT_GUI) == 0) {
					// Outside GUI mode, transparent wins over alpha-test. Transparent turns depth
					// writes off and uses the Transparent queue; the other two write depth.
					if ((nameId & NAMEBIT_TRANSPARENT) != 0) {
						depth = "ZWrite Off";
						tag_queue = "Transparent";
						tag_render = "Transparent";
					} else if ((nameId & NAMEBIT_ALPHATEST) != 0) {
						depth = "ZWrite On";
						alpha = "AlphaTest GEqual 0.01";
						tag_queue = "AlphaTest";
						tag_render = "TransparentCutout";
					} else {
						depth = "ZWrite On";
						tag_queue = "Geometry";
						tag_render = "Opaque";
					}
					if ((nameId & NAMEBIT_INDEX2) != 0) {
						// With INDEX2 the queue tag gets -1; for example, Transparent becomes
						// Transparent-1.
						opa--;
					}
					if ((nameId & NAMEBIT_OPATRANS1) != 0) {
						// OPATRANS1 keeps only texels with alpha above 0.99 and OPATRANS2 only
						// those at or below 0.99, splitting one image into opaque and translucent
						// passes; either replaces the alpha-test line set above.
						alpha = "AlphaTest Greater 0.99";
					} else if ((nameId & NAMEBIT_OPATRANS2) != 0) {
						alpha = "AlphaTest LEqual  0.99";
					}
				}

				// テクスチャ
				if ((nameId & NAMEBIT_TEXTURE) != 0) {
					if ((nameId & NAMEBIT_BLEND) == 0) {
						if ((nameId & NAMEBIT_UNICOLOR) == 0) {
							tex = @"SetTexture [_MainTex] { combine texture * primary }";
						} else {
							tex = @"SetTexture [_MainTex] { combine texture }";
						}
					} else {
						// Tint path: the first stage multiplies _BlendColor by texture alpha, the
						// second mixes that tint with the texture using _BlendAlpha as the weight
						// of the tint, and the third multiplies by vertex color.
						prop_bld = @"
                        _BlendColor ('BlendColor', Color) = (1,1,1,1)
                        _BlendAlpha ('BlendAlpha', Range(0,1)) = 1
                        ";
						tex = @"
                        SetTexture [_MainTex] {
                            ConstantColor [_BlendColor]
                            combine constant * texture alpha
                        }

                        SetTexture [_MainTex] {
                            ConstantColor (1,1,1,[_BlendAlpha])
                            combine previous lerp(constant) texture
                        }

                        SetTexture [_MainTex] {
                            combine previous * primary
                        }
                        ";
					}
				}

				// 演算設定
				if ((nameId & NAMEBIT_ADD) != 0) {
					// INDEX0 (ratios summing to max) is ordinary alpha blending, INDEX1
					// (destination at max) adds source times alpha onto the destination, and
					// INDEX2 keeps only the destination scaled by one minus source alpha.
					if ((nameId & NAMEBIT_INDEX0) != 0) {
						srcDst = "Blend SrcAlpha OneMinusSrcAlpha, One OneMinusSrcAlpha";
					} else if ((nameId & NAMEBIT_INDEX1) != 0) {
						srcDst = "Blend SrcAlpha One";
					} else if ((nameId & NAMEBIT_INDEX2) != 0) {
						srcDst = "Blend Zero OneMinusSrcAlpha, One OneMinusSrcAlpha";
					}
				} else if ((nameId & NAMEBIT_SUB) != 0) {
					if ((nameId & NAMEBIT_INDEX0) != 0) {
						// RevSub subtracts the source from the destination; the index choice
						// follows the same pattern as add.
						srcDst = "Blend SrcAlpha One, One OneMinusSrcAlpha BlendOp RevSub";
					} else if ((nameId & NAMEBIT_INDEX1) != 0) {
						srcDst = "Blend SrcAlpha One BlendOp RevSub";
					} else if ((nameId & NAMEBIT_INDEX2) != 0) {
						srcDst = "Blend Zero OneMinusSrcAlpha, One OneMinusSrcAlpha";
					}
				} else if ((nameId & NAMEBIT_OPAQUE) != 0) {
					// Opaque turns blending off; any other state, GUI included, uses standard
					// alpha blending.
					srcDst = "Blend Off";
				} else {
					srcDst = "Blend SrcAlpha OneMinusSrcAlpha, One OneMinusSrcAlpha";
				}

				// キュー位置設定
				if (opa != 0) {
					// Writes the signed offset after the queue name, for example opa = -1 gives
					// Transparent-1, and a positive value would get an explicit plus sign.
					tag_queue += (opa > 0 ? "+" : "") + opa;
				}

				// 全体構造
				code = @"
                Shader '<name>' {
			        Properties {
			            _MainTex ('Base (RGB)', 2D)  = 'white' {}
                        <prop_color>
                        <prop_blend>
			        }
			        SubShader {
			            Tags {'Queue'='<tag_queue>' 'IgnoreProjector'='True' 'RenderType'='<tag_render>'}
                        Pass {
                            Lighting Off <depth> Cull Off
                            <alpha>
                            <blend>
                            <clip>
                            <bind>
                            <tex>
                        }
			        }
			    }";
			}
			// TrimStart removes the leading newline of each verbatim fragment, so the fragment
			// starts on the placeholder's own line.
			code = code.Replace("<name>", name.TrimStart('\r', '\n'));
			code = code.Replace("<prop_blend>", prop_bld.TrimStart('\r', '\n'));
			code = code.Replace("<prop_color>", prop_col.TrimStart('\r', '\n'));
			code = code.Replace("<tag_queue>", tag_queue.TrimStart('\r', '\n'));
			code = code.Replace("<tag_render>", tag_render.TrimStart('\r', '\n'));
			code = code.Replace("<depth>", depth.TrimStart('\r', '\n'));
			code = code.Replace("<alpha>", alpha.TrimStart('\r', '\n'));
			code = code.Replace("<blend>", srcDst.TrimStart('\r', '\n'));
			code = code.Replace("<clip>", clip.TrimStart('\r', '\n'));
			code = code.Replace("<bind>", bind.TrimStart('\r', '\n'));
			code = code.Replace("<tex>", tex.TrimStart('\r', '\n'));
			code = code.Replace("'", "\"");

			return code;
		}

		/// <summary>
		/// Uses the current field values through GetNameId.
		/// </summary>
		public string GetName() {
			return GetName(GetNameId());
		}
		/// <summary>
		/// The order of tests fixes the name layout; for example,
		/// TEXTURE|USECLIP|ADD|INDEX1|TRANSPARENT gives Bririlin/ClippedTexture-Add1-Trans.
		/// </summary>
		private static string GetName(int nameBits) {
			int id = nameBits;
			string name;
			if (nameCache_.TryGetValue(id, out name)) {
				return name;
			}

			name = "Bririlin/";

			// 画面クリア
			if ((id & NAMEBIT_CLEAR) != 0) {
				name += "Clear/";
				if ((id & NAMEBIT_CLEAR_COLOR) != 0) {
					name += "Color";
				}
				if ((id & NAMEBIT_CLEAR_DEPTH) != 0) {
					name += "Depth";
				}
				if ((id & NAMEBIT_CLEAR_STENCIL) != 0) {
					name += "Stencil";
				}
			} else {
				// GUI
				if ((id & NAMEBIT_GUI) != 0) {
					name += "GUI/";
				}

				// クリッピング
				if ((id & NAMEBIT_SETCLIP) != 0) {
					if ((id & NAMEBIT_MASKMODE) != 0) {
						name += "Mask/";
					} else {
						name += "Clip/";
					}
				}

				if ((id & NAMEBIT_UNICOLOR) != 0) {
					name += "Unc/";
				}

				// クリッピング
				if ((id & NAMEBIT_USECLIP) != 0) {
					name += "Clipped";
				}

				// テクスチャ
				if ((id & NAMEBIT_TEXTURE) != 0) {
					name += "Texture";
				} else {
					name += "Shape";
				}

				// ブレンドカラー
				if ((id & NAMEBIT_BLEND) != 0) {
					name += "Blend";
				}

				// 演算
				if ((id & NAMEBIT_ADD) != 0) {
					name += "-Add";
				}
				if ((id & NAMEBIT_SUB) != 0) {
					name += "-Sub";
				}
				if ((id & NAMEBIT_INDEX0) != 0) {
					name += "0";
				}
				if ((id & NAMEBIT_INDEX1) != 0) {
					name += "1";
				}
				if ((id & NAMEBIT_INDEX2) != 0) {
					name += "2";
				}

				// アルファ
				if ((id & NAMEBIT_OPAQUE) != 0) {
					name += "-Opaque";
				}
				if ((id & NAMEBIT_TRANSPARENT) != 0) {
					name += "-Trans";
				}
				if ((id & NAMEBIT_ALPHATEST) != 0) {
					name += "-Alpha";
				}
				if ((id & NAMEBIT_OPATRANS1) != 0) {
					name += "OT1";
				}
				if ((id & NAMEBIT_OPATRANS2) != 0) {
					name += "OT2";
				}
			}

			// Each mask is built only once; later calls return the cached string.
			nameCache_[id] = name;
			return name;
		}

		/// <summary>
		/// With setClip, only GUI, TEXTURE, SETCLIP and MASKMODE can be set, so clip-writing
		/// shaders ignore the blend, operator and alpha state.
		/// </summary>
		public int GetNameId() {
			int nameBits = 0;

			if (clearDepth) {
				nameBits |= NAMEBIT_CLEAR_DEPTH;
			}
			if (clearColor) {
				nameBits |= NAMEBIT_CLEAR_COLOR;
			}
			if (clearStencil) {
				nameBits |= NAMEBIT_CLEAR_STENCIL;
			}

			if (nameBits != 0) {
				return nameBits;
			}

			if (isGUI) {
				nameBits |= NAMEBIT_GUI;
			}
			if (useTexture) {
				nameBits |= NAMEBIT_TEXTURE;
			}

			if (setClip) {
				nameBits |= NAMEBIT_SETCLIP;
				if (maskMode) {
					nameBits |= NAMEBIT_MASKMODE;
				}
			} else {
				if (useClip) {
					nameBits |= NAMEBIT_USECLIP;
				}
				if (useBlendColor) {
					nameBits |= NAMEBIT_BLEND;
				}
				if (uniColor) {
					nameBits |= NAMEBIT_UNICOLOR;
				}
				// For add: ratios summing to RENDER_RATIO_MAX give INDEX0, a destination at max
				// gives INDEX1, and anything else gives INDEX2. For subtract: the sum rule gives
				// INDEX0, any source above 0 gives INDEX1, and anything else gives INDEX2.
				if (renderOperator == Graphics.RENDER_OPERATOR_ADD) {
					nameBits |= NAMEBIT_ADD;
					if (renderSrcAlpha + renderDstAlpha == Graphics.RENDER_RATIO_MAX) {
						nameBits |= NAMEBIT_INDEX0;
					} else if (renderDstAlpha == Graphics.RENDER_RATIO_MAX) {
						nameBits |= NAMEBIT_INDEX1;
					} else {
						nameBits |= NAMEBIT_INDEX2;
					}
				} else if (renderOperator == Graphics.RENDER_OPERATOR_SUB) {
					nameBits |= NAMEBIT_SUB;
					if (renderSrcAlpha + renderDstAlpha == Graphics.RENDER_RATIO_MAX) {
						nameBits |= NAMEBIT_INDEX0;
					} else if (renderSrcAlpha > 0) {
						nameBits |= NAMEBIT_INDEX1;
					} else {
						nameBits |= NAMEBIT_INDEX2;
					}
				} else if (alphaType == Image.ALPHA_TYPE_OPAQUE) {
					nameBits |= NAMEBIT_OPAQUE;
				}
				if (!isGUI) { // GUIはここで定義したものはすべて無視
					// GetCode also skips queue and alpha-test handling for GUI, so these bits
					// would have no effect there.
					if (alphaType == Image.ALPHA_TYPE_TRANS) {
						nameBits |= NAMEBIT_TRANSPARENT;
					} else if (alphaType == Image.ALPHA_TYPE_ALPHATEST) {
						nameBits |= NAMEBIT_ALPHATEST;
					}
					if (opaTransOrder == 1) {
						nameBits |= NAMEBIT_OPATRANS1;
					}
					if (opaTransOrder == 2) {
						nameBits |= NAMEBIT_OPATRANS2;
					}
				}
			}

			return nameBits;
		}

		/// <summary>
		/// A Shader matches when its name equals the generated name, and a string matches when it
		/// equals that name; any other object falls back to reference equality.
		/// </summary>
		public override bool Equals(object obj) {
			string myName = GetName();
			if (obj != null) {
				if (obj is Shader) {
					return myName.Equals(((Shader)obj).name);
				} else if (obj is string) {
					return myName.Equals((string)obj);
				}
			}
			return base.Equals(obj);
		}

		/// <summary>
		/// Hashes the generated name, so builders with the same state hash alike.
		/// </summary>
		public override int GetHashCode() {
			return GetName().GetHashCode();
		}

		// シェーダ出力デバック
		public static void OutputShaders() {
			// and_clip hangs below root. Node.New(and_clip) keeps that Parent, so .Top() climbs
			// back to root and gives SETCLIP with or without MASKMODE.
			Node root = Node.New(NAMEBIT_SETCLIP);

			// 各レイヤーで選択できるモード
			Node and_clip = root.Add(0, NAMEBIT_MASKMODE);
			Node and_usclp = Node.New(0, NAMEBIT_USECLIP);
			Node and_trd = Node.New(NAMEBIT_INDEX0, NAMEBIT_INDEX1, NAMEBIT_INDEX2);
			Node and_alpha = Node.New(0, NAMEBIT_TRANSPARENT, NAMEBIT_ALPHATEST);
			Node and_opaql = Node.New(0, NAMEBIT_OPATRANS1, NAMEBIT_OPATRANS2);
			Node and_blend = Node.New(0, NAMEBIT_BLEND, NAMEBIT_UNICOLOR);

			// A default Node holds the single flag 0, so allKinds adds no bits and only joins the
			// three kinds.
			Node allKinds = new Node();
			// Three nested levels each pick one clear bit, so every non-empty mix of clear bits is
			// reached, some of them more than once.
			Node[] kinds = {
				Node.New(NAMEBIT_CLEAR_COLOR, NAMEBIT_CLEAR_DEPTH, NAMEBIT_CLEAR_STENCIL).Add(
					NAMEBIT_CLEAR_COLOR, NAMEBIT_CLEAR_DEPTH, NAMEBIT_CLEAR_STENCIL).Add(
						NAMEBIT_CLEAR_COLOR, NAMEBIT_CLEAR_DEPTH, NAMEBIT_CLEAR_STENCIL).Top(),

				Node.New(NAMEBIT_GUI).Add(
					0, NAMEBIT_TEXTURE).Add(
						Node.New(and_clip).Top(),
						Node.New(and_usclp).Add(and_blend).Add(
							Node.New(NAMEBIT_ADD, NAMEBIT_SUB).Add(and_trd).Top(),
							Node.New(NAMEBIT_OPAQUE, 0).Top()
						).Top()
					).Top(),

				Node.New(0).Add(
					0, NAMEBIT_TEXTURE).Add(
						Node.New(and_clip).Top(),
						Node.New(and_usclp).Add(and_blend).Add(
							Node.New(NAMEBIT_ADD, NAMEBIT_SUB).Add(and_trd).Add(and_alpha).Add(and_opaql).Top(),
							Node.New(NAMEBIT_OPAQUE, 0).Add(and_alpha).Add(and_opaql).Top()
						).Top()
					).Top(),
			};

			allKinds.Add(kinds);
			OutputShaders(allKinds, 0);
		}

		/// <summary>
		/// A tree of alternatives: Flags are the choices at this level, Nodes are the levels below,
		/// and Parent lets a builder chain climb back with Top.
		/// </summary>
		private class Node {
			public Node Parent;
			/// <summary>
			/// The default single 0 flag means a node made without flags gives one branch that adds
			/// no bits.
			/// </summary>
			public int[] Flags = new int[1];
			public List<Node> Nodes = new List<Node>();

			public Node(params int[] flags) {
				if (flags != null && flags.Length > 0) {
					Flags = new int[flags.Length];
					Array.Copy(flags, Flags, Flags.Length);
				}
			}

			// ディープコピー追加
			public Node Add(params Node[] nodes) {
				// Replaces all children with clones and returns this node itself, while the other
				// Add overloads return the new child.
				Nodes.Clear();
				if (nodes == null) {
					return this;
				}
				for (int i = 0; i < nodes.Length; i++) {
					Nodes.Add(nodes[i].Clone());
				}
				return this;
			}

			// ディープコピー追加
			public Node Add(Node node) {
				// Returns the attached clone, so a chain keeps descending.
				node = node.Clone();
				node.Parent = this;
				Nodes.Add(node);
				return node;
			}

			// 種類の追加
			public Node Add(params int[] flags) {
				Node node = Node.New(flags);
				Nodes.Add(node);
				node.Parent = this;
				return node;
			}

			public static Node New(params int[] flags) {
				return new Node(flags);
			}

			/// <summary>
			/// Copies the flags, keeps the same Parent reference and clones the children
			/// recursively, so Top on a copy climbs the original's ancestors.
			/// </summary>
			public static Node New(Node copy) {
				Node node = new Node(copy.Flags);
				node.Parent = copy.Parent;
				for (int i = 0; i < copy.Nodes.Count; i++) {
					node.Nodes.Add(copy.Nodes[i].Clone());
				}
				return node;
			}

			public Node Clone() {
				return ShaderBuilder.Node.New(this);
			}
			
			public Node Top() {
				Node node = this;
				while (node.Parent != null) {
					node = node.Parent;
				}
				return node;
			}
		}

		/// <summary>
		/// For each flag at this level, ORs it into bits; a leaf writes one shader file, and an
		/// inner node recurses into every child with the combined id.
		/// </summary>
		private static void OutputShaders(Node node, int bits) {
			for (int i = 0; i < node.Flags.Length; i++) {
				int nameId = bits | node.Flags[i];
				if (node.Nodes.Count == 0) {
					string name = GetName(nameId);
					string code = GetCode(nameId);
					string path = "shader/" + name + ".shader";

					// 数値とタブ補正
					code = code.Replace("\t", "    ");
					string[] lines = code.Split('\n');
					string output = "";
					int tab = 0;
					for (int j = 0; j < lines.Length; j++) {
						if (lines[j].Trim().Length == 0) {
							continue;
						}
						string line = lines[j] = lines[j].Trim();
						if (line.Length > 0 && line[0] == '}') {
							tab--;
						}
						for (int k = 0; k < tab; k++) {
							lines[j] = "\t" + lines[j];
						}
						for (int k = 0; k < line.Length; k++) {
							if (line[k] == '{') {
								tab++;
							}
							if (line[k] == '}' && k > 0) {
								tab--;
							}
						}
						if (output.Length > 0) {
							output += "\n";
						}
						output += lines[j];
					}

					// Writes the UTF-8 bytes to shader/<name>.shader through Storage.
					Storage.Write(1, false, path, Encoding.UTF8.GetBytes(output));
				} else {
					foreach (Node n in node.Nodes) {
						OutputShaders(n, nameId);
					}
				}
			}
		}

	}
}
