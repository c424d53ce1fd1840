/*
 * Builds a new WebViewObject GameObject as a sibling of this component and logs every message the
 * page sends back. On the macOS editor, the macOS player and iOS, it first injects a
 * window.Unity.call function that sends a message by briefly loading an iframe with a unity: URL.
 * On every platform it then makes each click in the page send 'clicked' once the page has loaded.
 */
namespace LanvaZa {
	using UnityEngine;

	public class WebViewFactory : MonoBehaviour {
		public WebViewObject CreateWebViewObject() {
			WebViewObject webViewObject = (new GameObject("WebViewObject")).AddComponent<WebViewObject>();
			webViewObject.transform.parent = transform.parent;
			webViewObject.Init((string msg) => {
				Debug.Log(string.Format("CallFromJS[{0}]", msg));
			});
			switch (Application.platform)
			{
			case RuntimePlatform.OSXEditor:
			case RuntimePlatform.OSXPlayer:
			case RuntimePlatform.IPhonePlayer:
				webViewObject.EvaluateJS("window.addEventListener('load', function() {"
					+ "	window.Unity = {"
					+ "		call:function(msg) {"
					+ "			var iframe = document.createElement('IFRAME');"
					+ "			iframe.setAttribute('src', 'unity:' + msg);"
					+ "			document.documentElement.appendChild(iframe);"
					+ "			iframe.parentNode.removeChild(iframe);"
					+ "			iframe = null;"
					+ "		}"
					+ "	}}, false);");
				break;
			}
			webViewObject.EvaluateJS(
				"window.addEventListener('load', function() {"
				+ "	window.addEventListener('click', function() {"
				+ "		Unity.call('clicked');"
				+ "	}, false);"
				+ "}, false);");

			return webViewObject;
		}
	}
}
