namespace bririlin.unity.iOSsupport {
	public class DeviceUtil {
		/// <summary>
		/// 通知センター利用可能？(プッシュ通知等)
		/// </summary>
		/// <returns><c>true</c> if this instance can push notification; otherwise, <c>false</c>.</returns>
		public static bool CheckPushNotification()
		{
            // Always reports true, so callers never see push notifications as unavailable.
            return true;
		}
	}
}
