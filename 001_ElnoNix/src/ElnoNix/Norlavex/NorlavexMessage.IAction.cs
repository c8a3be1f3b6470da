using Android.Runtime;

namespace ElnoNix.Norlavex {
	public partial class NorlavexMessage {
		/// <summary>
		/// The annotation that marks a push's action names (ACTION_OPEN_URL, ACTION_SHOW_WEBVIEW,
		/// ACTION_TRACK_URL).
		/// </summary>
		[Register ("com/elnonix/norlavex/NorlavexMessage$Action", "", "ElnoNix.Norlavex.NorlavexMessage/IActionInvoker")]
		public partial interface IAction : global::Java.Lang.Annotation.IAnnotation {
		}
	}
}
