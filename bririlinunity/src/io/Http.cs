namespace bririlin.unity.io {
	using System.Net.Http;

	/**
	 * HTTP 通信 (同期)。HttpClient なので標準のプロキシ設定 (http_proxy 等) に従う。
	 */
	public static class Http {
		/// <summary>
		/// One shared client for every call.
		/// </summary>
		private static readonly HttpClient client_ = new HttpClient();
		private static string errorText_;

		/**
		 * url に接続して応答の本文を返す。body があれば POST で送る、無ければ GET。
		 * 失敗したら GetErrorText() に理由を残して IOException。
		 * @param flag 呼び出し側の区別 (登録だけ true)。通信内容は変えない。
		 */
		public static byte[] Connect(string url, byte[] body, bool flag) {
			try {
				HttpRequestMessage request = new HttpRequestMessage(body == null ? HttpMethod.Get : HttpMethod.Post, url);
				if (body != null) {
					request.Content = new ByteArrayContent(body);
				}
				// Send blocks the calling thread until the response arrives.
				using (HttpResponseMessage response = client_.Send(request)) {
					if (!response.IsSuccessStatusCode) {
						// A non-success status fails like a network error, with code and reason in
						// the message.
						throw new HttpRequestException("HTTP " + (int)response.StatusCode + " " + response.ReasonPhrase);
					}
					byte[] result = response.Content.ReadAsByteArrayAsync().GetAwaiter().GetResult();
					// Cleared only on success, so GetErrorText describes the latest call.
					errorText_ = null;
					return result;
				}
			} catch (System.Exception e) {
				// Any failure, including the status error above, is rethrown as IOException with
				// the original inside.
				errorText_ = e.Message;
				throw new System.IO.IOException(errorText_, e);
			}
		}

		/** 最後の通信エラーの説明。エラーが無ければ null */
		public static string GetErrorText() {
			return errorText_;
		}
	}
}
