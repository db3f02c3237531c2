/*
 * Builds the server URLs for the game's CGI scripts and sends the requests, plus a few string
 * helpers for the replies. SetUp fills the static URL fields and the CGI path table, and every
 * Cgi* method depends on them. Each Cgi*URL method adds its optional query parameters through
 * MakeQuery to the matching CGI path, and the Cgi* wrappers pass that URL to Http.Connect to get
 * the raw reply bytes. UpdateScoreFromNetwork shows how a reply is parsed: Split breaks it into
 * lines and then into fields.
 */
using System;
using java.lang;
using bririlin.unity.io;
using bririlin.unity.util;
namespace main
{
	//====================================================================
	/**
	* 通信関連クラス
	*/
	//====================================================================
	public class NetSystem
	{
		/// <summary>
		/// Stays at -99 until SetUp stores the caller's value; the CGI paths built in SetUp embed
		/// whatever PID and APP_VER hold at that moment.
		/// </summary>
		public static int PID = -99;
		public static int APP_VER = -99;
		public static string CGI_COMMON_QUERY = "uid=1&sid=PL91";
		public static string PID_NAME = "cGlk";
		public static String PLATFROM_NAME ;
		public static String JAR_DL_URL;
		public static String URL;
		public static String HOST;
		public static String URL_CGI;
		public static String URL_DAT;
		public static String SITE_URL;
		public static String VERSIONUP_URL;
		public static String SP_OUT_URL;
		public const String  JAR_NAME = "gamedev3_sb";
		/// <summary>
		/// These four constants are indexes into CGI and must follow the order of the paths built
		/// in SetUp.
		/// </summary>
		public const int CGI_REGIST = 0;
		public const int CGI_RANKING = 1;
		public const int CGI_REGIST_SCORE = 2;
		public const int CGI_GET_SCORE = 3;
		public static String[] CGI;
		/// <summary>
		/// Must run before any Cgi* call, because GetCgiUrl reads CGI and URL_CGI, which are null
		/// until this method assigns them.
		/// </summary>
		public static void SetUp(object midp, int pid, int appVer)
		{
			PID = pid;
			APP_VER = appVer;
			PLATFROM_NAME = JSystem.GetProperty("Platform");
			CGI = new String[]{ // id に応じて cgi を分けている
				"regist.php?uid=1&sid=PL91&" + PID_NAME + "=" + PID + "&ver=" + APP_VER,
				"ranking.php?uid=1&sid=PL91&" + PID_NAME + "=" + PID + "&ver=" + APP_VER,
				"regist_score.php?uid=1&sid=PL91&" + PID_NAME + "=" + PID + "&ver=" + APP_VER,
				"get_score.php?uid=1&sid=PL91&" + PID_NAME + "=" + PID + "&ver=" + APP_VER,
			};
			URL = GetSourceURL(midp);
			// Keeps everything up to and including the last '/', so the URL of a file becomes the
			// URL of its directory.
			URL = URL.SubstringJ(0, (URL.LastIndexOf('/') + 1));
			HOST = URL.SubstringJ(0, URL.IndexOf("/", 7)) + "/";
			URL_CGI = URL + "../../2Eo9mAkM/";
			URL_DAT = URL + "903/";
			SITE_URL = GetSiteURL(midp);
			VERSIONUP_URL = GetVersionURL(midp);
			SP_OUT_URL = GetSpInOutUrl(midp);
		}

		public static String GetSpInOutUrl(object midp_)
		{
			return "http://spout.example/SB/game/2Eo9mAkM/spout/gm" + PID + "/";
		}

		/// <summary>
		/// Reads its pid from Config.PID rather than the PID passed to SetUp.
		/// </summary>
		public static String GetSiteURL(object midp_)
		{
			if (Language.Japanese())
			{
				return "http://portal.example/android/?pid=" + bririlin.common.cfg.Config.PID + "&from=on50";
			}
			return "http://portal.example/android/en/?pid=" + bririlin.common.cfg.Config.PID + "&from=on50";
		}

		public static String GetSourceURL(object midp_)
		{
			return "http://download.example/appli/gamedev3/bin/gamedev3_sb.jar";
		}

		// バージョンアップURLを取得.
		public static String GetVersionURL(object midp_)
		{
			return "http://versionup.example/download/htm/APP_ID/gamedev3_sb.htm";
		}

		public static String GetMarketURL()
		{
			if (Language.Japanese())
			{
				return "market://details?id=main";
			}
			return "market://details?id=main";
		}

		/// <summary>
		/// Joins the CGI base directory and the path chosen by cgiId; in PRINT builds the full URL
		/// is also logged.
		/// </summary>
		private static String GetCgiUrl(int cgiId)
		{
			if (bririlin.common.cfg.Config.PRINT)
			{
				Log.Info(URL_CGI + CGI[cgiId], null);
			}
			return URL_CGI + CGI[cgiId];
		}


		public static byte[] CgiRegist(String cm, String r)
		{
			String url = CgiRegistURL(cm, r);
			return Http.Connect(url, null, true);
		}

		public static String CgiRegistURL(String cm, String r)
		{
			cm = MakeQuery("&cm=", cm);
			r = MakeQuery("&r=", r);
			return GetCgiUrl(CGI_REGIST) + cm + r;
		}

		public static byte[] CgiGetScore(String m)
		{
			String url = CgiGetScoreURL(m);
			return Http.Connect(url, null, false);
		}

		public static String CgiGetScoreURL(String m)
		{
			m = MakeQuery("&m=", m);
			return GetCgiUrl(CGI_GET_SCORE) + m;
		}

		/// <summary>
		/// No wrapper here sends this URL; the caller does that itself.
		/// </summary>
		public static String CgiRegistScoreURL(String m, String s, String r)
		{
			m = MakeQuery("&m=", m);
			s = MakeQuery("&s=", s);
			r = MakeQuery("&r=", r);
			return GetCgiUrl(CGI_REGIST_SCORE) + m + s + r;
		}

		public static byte[] CgiRanking(String m, String r, String p)
		{
			String url = CgiRankingURL(m, r, p);
			return Http.Connect(url, null, false);
		}

		public static String CgiRankingURL(String m, String r, String p)
		{
			m = MakeQuery("&m=", m);
			r = MakeQuery("&r=", r);
			p = MakeQuery("&p=", p);
			return GetCgiUrl(CGI_RANKING) + m + r + p;
		}

		/// <summary>
		/// Falls back to a fixed Japanese message, which asks the user to allow communication and
		/// check the signal, when Http reports no error text.
		/// </summary>
		public static String GetHttpErrorText()
		{
			String text = "通信を許可し電波状況\nを確認して下さい";
			if (Http.GetErrorText() != null)
			{
				text = Http.GetErrorText();
			}
			return text;
		}

		/// <summary>
		/// Lets callers pass null for an optional parameter so that it is left out; for example
		/// ("&amp;m=", "5") gives "&amp;m=5" and ("&amp;m=", null) gives "".
		/// </summary>
		public static String MakeQuery(String query, String param)
		{
			if (param == null)
			{
				return string.Empty;
			}
			return query + param;
		}

		/// <summary>
		/// Returns every piece, trimmed, including empty ones: "a, b,,c" split by "," gives
		/// ["a","b","","c"], and text with no separator gives a one-element array.
		/// </summary>
		public static String[] Split(String text, String sep)
		{
			java.util.Vector results_ = new java.util.Vector();
			int index_ = 0;
			String partial = string.Empty;
			for (; ; )
			{
				int hits_ = text.IndexOf(sep, index_);
				if (hits_ == -1)
				{
					partial += text.SubstringJ(index_);
				}
				else
				{
					partial += text.SubstringJ(index_, hits_);
					// Moves past the whole separator, so separators longer than one character
					// work.
					index_ = hits_ + StringEx.Length(sep);
				}
				partial = partial.Trim();
				results_.AddElement(partial);
				partial = string.Empty;
				if (hits_ == -1)
				{
					break;
				}
			}
			String[] results2_ = new String[results_.Size()];
			for (int idx_ = 0; idx_ < results2_.Length; idx_++)
			{
				results2_[idx_] = (String)results_.ElementAt(idx_);
			}
			return results2_;
		}

		/// <summary>
		/// Works on the absolute value and adds the sign back at the end: -1234567 becomes
		/// "-1,234,567".
		/// </summary>
		public static String CommaSeparate(long value)
		{
			bool neg_ = 0L > value;
			if (neg_)
			{
				value = -value;
			}
			String numStr_ = string.Empty + value;
			String results_ = string.Empty;
			int cnt_ = 0;
			int len_ = StringEx.Length(numStr_) - 1;
			while (0 <= len_)
			{
				// Puts a comma in front of each group of three digits already added, counting from
				// the right.
				if (0 < cnt_ && 0 == cnt_ % 3)
				{
					results_ = ',' + results_;
				}
				results_ = numStr_.CharAt(len_) + results_;
				len_--;
				cnt_++;
			}
			if (neg_)
			{
				results_ = "-" + results_;
			}
			return results_;
		}

		public static int GetCmId()
		{
			return -1;
		}

		public static void SetCmId(int id)
		{
		}

		/// <summary>
		/// Asks the get_score CGI with m=0, reads the second line of the reply, and returns the
		/// value of its last comma-separated field; an empty field, or a reply with no second line,
		/// gives 0.
		/// </summary>
		public static int UpdateScoreFromNetwork()
		{
			int score = 0;
			byte[] recieveData = CgiGetScore("0");
			String[] lines = Split(JString.New(recieveData), "\n");
			String[] strArray = Split(lines.Length > 1 ? lines[1] : string.Empty, ",");
			for (int i = 0; i < strArray.Length; i++)
			{
				if (StringEx.Length(strArray[i]) == 0)
				{
					score = 0;
				}
				else
				{
					score = JInteger.ParseInt(strArray[i]);
				}
			}
			return score;
		}
	}
}
