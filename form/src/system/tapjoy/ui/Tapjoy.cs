/*
 * Keeps a reward balance for an offer-wall component, persisted in PlayerPrefs, and reports the
 * offer state. Each constructor makes the new object the shared static instance that GetInstance
 * returns. Init loads the stored balance once, and AddBalance and SubBalance write each change
 * back at once. ShowMovie and ShowOffers only mark the state Failed and return false.
 */
using UnityEngine;

using bririlin.unity;
using bririlin.unity.util;
using bririlin.unity.system.tapjoy.ui;



namespace system.tapjoy.ui
{
	public abstract class Tapjoy : MonoBehaviour, ITapjoy
	{
		public enum OfferState :int{
			None = 0,		//	待機状態
			Start,			//	オファーウォール開始中
			Failed,			//	オファーウォール開始失敗
			Disp,			//	オファーウォールが表示されている状態
		};

		const string PREFS_KEY = "_Tapjoy";

		/// <summary>
		/// Overwritten by each constructor, so the most recently constructed object is the one
		/// GetInstance returns.
		/// </summary>
		protected static Tapjoy instance_;

		string				key_;
		string				offerwallName_;
		string				movieName_;
		TJPlacement			offerwallPlacement_;
		TJPlacement			moviePlacement_;
		bool				contentIsReadyForPlacement_;
		bool				initialize_;
		bool				backupMute_;
		int					balance_;
		bool				movieOnly_;	//	ムービーのみオファーモード
		bool				log_;

		OfferState			offerState_;

		protected Tapjoy(string key, string offerwallName, bool log=true)
		{
			instance_ = this;
			key_ = key;
			offerwallName_ = offerwallName;
			movieName_ = null;
			log_ = log;
			movieOnly_ = false;
			
			Print("[Tapjoy] Create(" + ((offerwallName_ == null)?"null":offerwallName_) + "," + ((movieName_ == null)?"null":movieName_) + ")    movieOnly_:" + movieOnly_);
		}
		
		protected Tapjoy(string key, string offerwallName, string movieName, bool log=true )
		{
			instance_ = this;
			key_ = key;
			offerwallName_ = offerwallName;
			movieName_ = movieName;
			log_ = log;
			
			// Movie-only mode needs a movie name and no offer wall name: (null, "m") sets it,
			// while (null, null) leaves it false.
			if( offerwallName_ == null && movieName_ != null )
			{
				movieOnly_ = true;
			}
			
			Print("[Tapjoy] Create(" + ((offerwallName_ == null)?"null":offerwallName_) + "," + ((movieName_ == null)?"null":movieName_) + ")    movieOnly_:" + movieOnly_);
		}


		void Start ()
		{
			
		}
		
		void OnApplicationQuit()
		{	
		}
		
		static public Tapjoy GetInstance()
		{
			return instance_;
		}
		

		protected void Init()
		{			
			// Later calls do nothing, and Quit checks the same flag.
			if( initialize_ )
			{
				return;
			}
			Print("[Tapjoy] Init" );
			
			initialize_ = true;

			// Falls back to 0 when nothing has been stored under the key.
			balance_ = PlayerPrefs.GetInt(PREFS_KEY,0);
			Print("[Tapjoy] Init_balance:" + balance_ );
		}
		
		protected void Quit()
		{
			if( !initialize_ )
			{
				return;
			}
			Print("[Tapjoy] Quit" );
			
		}
		
		public void CallBalance()
		{
			Print("[Tapjoy] CallBalance" );
		}

		public bool ShowMovie()
		{
			// Nothing is shown; GetOfferState then reports Failed until something else changes the
			// state.
			offerState_ = OfferState.Failed;

			return false;
		}

		public bool ShowOffers()
		{
			offerState_ = OfferState.Failed;

			return false;
		}
		
		public OfferState GetOfferState()
		{
			return offerState_;
		}
		
		public int GetBalance()
		{
			return balance_;
		}

		public void AddBalance(int add)
		{
			balance_ += add;
			Print("[Tapjoy] AddBalance:" + balance_ );

			// Saving on every change keeps the balance across restarts without relying on Quit.
			PlayerPrefs.SetInt(PREFS_KEY, balance_ );
			PlayerPrefs.Save();				
		}
		
		public void SubBalance(int sub) {
			balance_ -= sub;
			// Clamps at zero: a balance of 3 minus 5 becomes 0, not -2.
			if( balance_ <= 0 )
			{
				balance_ = 0;
			}
			Print("[Tapjoy] SubBalance:" + balance_ );
			
			PlayerPrefs.SetInt(PREFS_KEY, balance_ );
			PlayerPrefs.Save();				
		}

		protected void Print(string s) {
			if( log_ ) {
				Log.Info(s);
			}
		}
		
	}
}
