/*
 * Lazily created shared cache of shaders by name. Find returns a cached entry, or else asks
 * Shader.Find and caches any hit. Regist stores or replaces a shader under its own name.
 */
using System.Collections.Generic;
using UnityEngine;

namespace bririlin.unity.graphics {
	public class ShaderManager {
		private static ShaderManager instance_;
		private Dictionary<string, Shader> shaders_ = new Dictionary<string, Shader>();

		protected ShaderManager() {

		}

		public static ShaderManager GetInstance() {
			if (instance_ == null) {
				instance_ = new ShaderManager();
			}
			return instance_;
		}

		// 取得
		public Shader Find(string name) {
			Shader shader = null;
			if (shaders_.TryGetValue(name, out shader)) {
				return shader;
			}

			// Misses are not cached, so an unresolved name is searched again on every call.
			shader = Shader.Find(name);
			if (shader != null) {
				Regist(shader);
			}
			return shader;
		}
		public void Regist(Shader shader) {
			shaders_[shader.name] = shader;
		}
	}
}
