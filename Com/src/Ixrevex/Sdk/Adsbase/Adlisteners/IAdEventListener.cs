/*
 * Declares the managed form of a Java listener told whether an ad was received, with the Ad passed
 * to both callbacks. Java calls reach a managed implementation through handler getters on the
 * named invoker.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Com.Ixrevex.Sdk.Adsbase;
using Com.Ixrevex.Sdk.Adsbase.Adlisteners;
using Java.Interop;

namespace Com.Ixrevex.Sdk.Adsbase.Adlisteners
{
	[global::Android.Runtime.Register("com/ixrevex/sdk/adsbase/adlisteners/AdEventListener", "", "Com.Ixrevex.Sdk.Adsbase.Adlisteners.IAdEventListenerInvoker")]
	public interface IAdEventListener : IJavaObject, IDisposable
	{
		/// <summary>
		/// Each Register entry pairs a Java method name with its JNI signature and its handler
		/// getter.
		/// </summary>
		[Register("onFailedToReceiveAd", "(Lcom/ixrevex/sdk/adsbase/Ad;)V", "GetOnFailedToReceiveAd_Lcom_ixrevex_sdk_adsbase_Ad_Handler:Com.Ixrevex.Sdk.Adsbase.Adlisteners.IAdEventListenerInvoker, DalbeVan")]
		void OnFailedToReceiveAd(Com.Ixrevex.Sdk.Adsbase.Ad p0);

		[Register("onReceiveAd", "(Lcom/ixrevex/sdk/adsbase/Ad;)V", "GetOnReceiveAd_Lcom_ixrevex_sdk_adsbase_Ad_Handler:Com.Ixrevex.Sdk.Adsbase.Adlisteners.IAdEventListenerInvoker, DalbeVan")]
		void OnReceiveAd(Com.Ixrevex.Sdk.Adsbase.Ad p0);
	}
}
