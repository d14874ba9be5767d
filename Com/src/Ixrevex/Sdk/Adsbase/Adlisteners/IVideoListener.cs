/*
 * Declares the managed form of a Java listener with a single callback for when a video finishes.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Com.Ixrevex.Sdk.Adsbase.Adlisteners;
using Java.Interop;

namespace Com.Ixrevex.Sdk.Adsbase.Adlisteners
{
	[global::Android.Runtime.Register("com/ixrevex/sdk/adsbase/adlisteners/VideoListener", "", "Com.Ixrevex.Sdk.Adsbase.Adlisteners.IVideoListenerInvoker")]
	public interface IVideoListener : IJavaObject, IDisposable
	{
		/// <summary>
		/// "()V" means the callback takes no arguments and returns nothing.
		/// </summary>
		[Register("onVideoCompleted", "()V", "GetOnVideoCompletedHandler:Com.Ixrevex.Sdk.Adsbase.Adlisteners.IVideoListenerInvoker, DalbeVan")]
		void OnVideoCompleted();
	}
}
