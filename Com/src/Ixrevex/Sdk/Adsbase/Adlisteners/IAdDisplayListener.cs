/*
 * Declares the managed form of a Java listener that gets four callbacks about an ad being shown,
 * each passing the Ad involved. The Register attributes tie each member to its Java name and JNI
 * signature. The Android runtime uses them to send Java calls to a managed implementation, and to
 * wrap Java implementations in the named invoker type.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Com.Ixrevex.Sdk.Adsbase;
using Com.Ixrevex.Sdk.Adsbase.Adlisteners;
using Java.Interop;

namespace Com.Ixrevex.Sdk.Adsbase.Adlisteners
{
	/// <summary>
	/// Because the interface extends IJavaObject, a managed implementation needs a Java peer, which
	/// deriving from Java.Lang.Object provides.
	/// </summary>
	[global::Android.Runtime.Register("com/ixrevex/sdk/adsbase/adlisteners/AdDisplayListener", "", "Com.Ixrevex.Sdk.Adsbase.Adlisteners.IAdDisplayListenerInvoker")]
	public interface IAdDisplayListener : IJavaObject, IDisposable
	{
		/// <summary>
		/// JNI signature: one Ad argument, void return. The connector names a handler getter on the
		/// invoker in assembly DalbeVan.
		/// </summary>
		[Register("adClicked", "(Lcom/ixrevex/sdk/adsbase/Ad;)V", "GetAdClicked_Lcom_ixrevex_sdk_adsbase_Ad_Handler:Com.Ixrevex.Sdk.Adsbase.Adlisteners.IAdDisplayListenerInvoker, DalbeVan")]
		void AdClicked(Com.Ixrevex.Sdk.Adsbase.Ad p0);

		[Register("adDisplayed", "(Lcom/ixrevex/sdk/adsbase/Ad;)V", "GetAdDisplayed_Lcom_ixrevex_sdk_adsbase_Ad_Handler:Com.Ixrevex.Sdk.Adsbase.Adlisteners.IAdDisplayListenerInvoker, DalbeVan")]
		void AdDisplayed(Com.Ixrevex.Sdk.Adsbase.Ad p0);

		[Register("adHidden", "(Lcom/ixrevex/sdk/adsbase/Ad;)V", "GetAdHidden_Lcom_ixrevex_sdk_adsbase_Ad_Handler:Com.Ixrevex.Sdk.Adsbase.Adlisteners.IAdDisplayListenerInvoker, DalbeVan")]
		void AdHidden(Com.Ixrevex.Sdk.Adsbase.Ad p0);

		/// <summary>
		/// These callbacks differ only in their Java name and handler getter.
		/// </summary>
		[Register("adNotDisplayed", "(Lcom/ixrevex/sdk/adsbase/Ad;)V", "GetAdNotDisplayed_Lcom_ixrevex_sdk_adsbase_Ad_Handler:Com.Ixrevex.Sdk.Adsbase.Adlisteners.IAdDisplayListenerInvoker, DalbeVan")]
		void AdNotDisplayed(Com.Ixrevex.Sdk.Adsbase.Ad p0);
	}
}
