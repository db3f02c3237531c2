using UnityEngine;

namespace bririlin.unity.ui {

	/// <summary>
	/// サウンド再生
	/// <remarks>チャンネル 0 = BGM (繰り返し)、1 = SE (1回)。チャンネルごとにエンジンの AudioSource で鳴らす</remarks>
	/// </summary>
	public class SoundPlayer {
		/// <summary>
		/// Created on the first GetInstance call. The constructor is private, so this is the only
		/// instance.
		/// </summary>
		private static SoundPlayer instance_;
		private AudioSource[] source_ = new AudioSource[ 2 ];	//チャンネルの音源
		private int[] volume_ = { 255, 255 };		//音量（0～255）
		private bool[] mute_ = new bool[ 2 ];		//消音

		private SoundPlayer() {
			// One GameObject holds one AudioSource per channel.
			GameObject holder = new GameObject( "SoundPlayer" );
			for ( int i = 0; i < source_.Length; i++ ) {
				source_[ i ] = holder.AddComponent<AudioSource>();
			}
			// Only channel 0 repeats. Channel 1 plays its clip once.
			source_[ 0 ].loop = true;
		}

		public static SoundPlayer GetInstance() {
			if ( instance_ == null ) {
				instance_ = new SoundPlayer();
			}
			return instance_;
		}

		/// <summary>
		/// 鳴らす。チャンネル 0 は今の曲に代えて繰り返し、1 は1回
		/// </summary>
		public void Play( int channel, AudioClip clip ) {
			// A new clip replaces whatever this channel was playing, and Play starts it from the
			// beginning.
			this.source_[ channel ].clip = clip;
			this.source_[ channel ].Play();
		}

		/// <summary>
		/// 音量を設定する
		/// </summary>
		/// <param name="channel">チャンネル</param>
		/// <param name="volume">音量（0～255）</param>
		public void SetVolume( int channel, int volume ) {
			this.volume_[ channel ] = volume;
			// Applies to both channels at once, not just the one changed.
			ReflectVolumeAndMute();
		}

		/// <summary>
		/// 消音を設定する
		/// </summary>
		public void SetMute( int channel, bool mute ) {
			this.mute_[ channel ] = mute;
			ReflectVolumeAndMute();
		}

		/// <summary>
		/// 音量と消音を再生中の音に反映する
		/// <remarks>設定するたびにも呼ぶ（キー操作の設定変更、ジングルの後に BGM を戻すところは反映を呼ばない）</remarks>
		/// </summary>
		public void ReflectVolumeAndMute() {
			for ( int i = 0; i < source_.Length; i++ ) {
				// Maps 0–255 onto Unity's 0–1 range. For example, 128 gives about 0.5.
				this.source_[ i ].volume = this.volume_[ i ] / 255f;
				this.source_[ i ].mute = this.mute_[ i ];
			}
		}
	}
}
