namespace bririlin.unity.ui {

	/// <summary>
	/// サウンド再生
	/// <remarks>チャンネル 0 = BGM、1 = SE。音声データはないため鳴らない</remarks>
	/// </summary>
	public class SoundPlayer {
		private static SoundPlayer instance_;
		private int[] volume_ = { 255, 255 };		//音量（0～255）
		private bool[] mute_ = new bool[ 2 ];		//消音

		private SoundPlayer() {
		}

		public static SoundPlayer GetInstance() {
			if ( instance_ == null ) {
				instance_ = new SoundPlayer();
			}
			return instance_;
		}

		/// <summary>
		/// 音量を設定する
		/// </summary>
		/// <param name="channel">チャンネル</param>
		/// <param name="volume">音量（0～255）</param>
		public void SetVolume( int channel, int volume ) {
			this.volume_[ channel ] = volume;
		}

		/// <summary>
		/// 消音を設定する
		/// </summary>
		public void SetMute( int channel, bool mute ) {
			this.mute_[ channel ] = mute;
		}

		/// <summary>
		/// 音量と消音を再生中の音に反映する
		/// <remarks>再生中の音はないので、設定値がそのまま次の再生に使われる</remarks>
		/// </summary>
		public void ReflectVolumeAndMute() {
		}
	}
}
