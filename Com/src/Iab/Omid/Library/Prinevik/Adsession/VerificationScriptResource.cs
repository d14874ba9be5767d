/*
 * Wraps a Java object that holds a URL and two strings and can render itself as a JSON object.
 * Instances are built by one of two static factories: one takes a string, a URL and a second
 * string, and the other takes only a URL. The three properties and ToJsonObject each cache a
 * method ID, call the Java method on Handle, and convert the result into a managed string or
 * wrapper. The class is sealed, so every instance call is a plain JNI call with no nonvirtual
 * branch.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Com.Iab.Omid.Library.Prinevik.Adsession {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.iab.omid.library.prinevik.adsession']/class[@managedName='VerificationScriptResource']"
	[global::Android.Runtime.Register ("com/iab/omid/library/prinevik/adsession/VerificationScriptResource", DoNotGenerateAcw=true)]
	public sealed class VerificationScriptResource : global::Java.Lang.Object {
		/// <summary>
		/// Global class handle shared by the properties and both factories. It is filled on the
		/// first read of class_ref.
		/// </summary>
		internal static new IntPtr java_class_handle;

		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/iab/omid/library/prinevik/adsession/VerificationScriptResource", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (VerificationScriptResource); }
		}

		/// <summary>
		/// Adopts an existing Java reference. Callers obtain instances from the two factory
		/// methods.
		/// </summary>
		internal VerificationScriptResource (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_getResourceUrl;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.iab.omid.library.prinevik.adsession']/class[@managedName='VerificationScriptResource']/method[@name='getResourceUrl' and count(parameter)=0]"
		public unsafe global::Java.Net.URL ResourceUrl {
			[Register ("getResourceUrl", "()Ljava/net/URL;", "")]
			get {
				if (id_getResourceUrl == IntPtr.Zero)
					id_getResourceUrl = JNIEnv.GetMethodID (class_ref, "getResourceUrl", "()Ljava/net/URL;");
				// The new Java.Net.URL wrapper owns the returned local reference. A null URL from
				// Java comes back as null.
				return global::Java.Lang.Object.GetObject<global::Java.Net.URL> (JNIEnv.CallObjectMethod  (Handle, id_getResourceUrl), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getVendorKey;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.iab.omid.library.prinevik.adsession']/class[@managedName='VerificationScriptResource']/method[@name='getVendorKey' and count(parameter)=0]"
		public unsafe string VendorKey {
			[Register ("getVendorKey", "()Ljava/lang/String;", "")]
			get {
				if (id_getVendorKey == IntPtr.Zero)
					id_getVendorKey = JNIEnv.GetMethodID (class_ref, "getVendorKey", "()Ljava/lang/String;");
				// GetString converts the Java string to a managed string and releases the local
				// reference. A null Java string gives null.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getVendorKey), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getVerificationParameters;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.iab.omid.library.prinevik.adsession']/class[@managedName='VerificationScriptResource']/method[@name='getVerificationParameters' and count(parameter)=0]"
		public unsafe string VerificationParameters {
			[Register ("getVerificationParameters", "()Ljava/lang/String;", "")]
			get {
				if (id_getVerificationParameters == IntPtr.Zero)
					id_getVerificationParameters = JNIEnv.GetMethodID (class_ref, "getVerificationParameters", "()Ljava/lang/String;");
				// Uses the same conversion and ownership handling as VendorKey, but for
				// getVerificationParameters.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getVerificationParameters), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_createVerificationScriptResourceWithParameters_Ljava_lang_String_Ljava_net_URL_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.iab.omid.library.prinevik.adsession']/class[@managedName='VerificationScriptResource']/method[@name='createVerificationScriptResourceWithParameters' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.net.URL'] and parameter[3][@type='java.lang.String']]"
		[Register ("createVerificationScriptResourceWithParameters", "(Ljava/lang/String;Ljava/net/URL;Ljava/lang/String;)Lcom/iab/omid/library/prinevik/adsession/VerificationScriptResource;", "")]
		public static unsafe global::Com.Iab.Omid.Library.Prinevik.Adsession.VerificationScriptResource CreateVerificationScriptResourceWithParameters (string p0, global::Java.Net.URL p1, string p2)
		{
			if (id_createVerificationScriptResourceWithParameters_Ljava_lang_String_Ljava_net_URL_Ljava_lang_String_ == IntPtr.Zero)
				id_createVerificationScriptResourceWithParameters_Ljava_lang_String_Ljava_net_URL_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "createVerificationScriptResourceWithParameters", "(Ljava/lang/String;Ljava/net/URL;Ljava/lang/String;)Lcom/iab/omid/library/prinevik/adsession/VerificationScriptResource;");
			// Only the two string arguments need new Java references. The URL is already a Java
			// object and is passed by its existing handle.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (native_p0);
				// The slot order p0, p1, p2 matches the (String, URL, String) signature.
				__args [1] = new JValue (p1);
				__args [2] = new JValue (native_p2);
				// The result is held in __ret so that the finally block can release the strings
				// and keep p1 alive before the wrapper is returned.
				global::Com.Iab.Omid.Library.Prinevik.Adsession.VerificationScriptResource __ret = global::Java.Lang.Object.GetObject<global::Com.Iab.Omid.Library.Prinevik.Adsession.VerificationScriptResource> (JNIEnv.CallStaticObjectMethod  (class_ref, id_createVerificationScriptResourceWithParameters_Ljava_lang_String_Ljava_net_URL_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p2);
				// Placed in finally so that the URL wrapper stays reachable until the JNI call has
				// finished, whether it returned or threw.
				GC.KeepAlive (p1);
			}
		}

		static IntPtr id_createVerificationScriptResourceWithoutParameters_Ljava_net_URL_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.iab.omid.library.prinevik.adsession']/class[@managedName='VerificationScriptResource']/method[@name='createVerificationScriptResourceWithoutParameters' and count(parameter)=1 and parameter[1][@type='java.net.URL']]"
		[Register ("createVerificationScriptResourceWithoutParameters", "(Ljava/net/URL;)Lcom/iab/omid/library/prinevik/adsession/VerificationScriptResource;", "")]
		public static unsafe global::Com.Iab.Omid.Library.Prinevik.Adsession.VerificationScriptResource CreateVerificationScriptResourceWithoutParameters (global::Java.Net.URL p0)
		{
			if (id_createVerificationScriptResourceWithoutParameters_Ljava_net_URL_ == IntPtr.Zero)
				id_createVerificationScriptResourceWithoutParameters_Ljava_net_URL_ = JNIEnv.GetStaticMethodID (class_ref, "createVerificationScriptResourceWithoutParameters", "(Ljava/net/URL;)Lcom/iab/omid/library/prinevik/adsession/VerificationScriptResource;");
			// The lone URL argument is passed by handle, so no local reference needs deleting
			// here.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			global::Com.Iab.Omid.Library.Prinevik.Adsession.VerificationScriptResource __ret = global::Java.Lang.Object.GetObject<global::Com.Iab.Omid.Library.Prinevik.Adsession.VerificationScriptResource> (JNIEnv.CallStaticObjectMethod  (class_ref, id_createVerificationScriptResourceWithoutParameters_Ljava_net_URL_, __args), JniHandleOwnership.TransferLocalRef);
			// Keeps the URL wrapper from being collected while Java may still be using its raw
			// handle.
			GC.KeepAlive (p0);
			return __ret;
		}

		static IntPtr id_toJsonObject;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.iab.omid.library.prinevik.adsession']/class[@managedName='VerificationScriptResource']/method[@name='toJsonObject' and count(parameter)=0]"
		[Register ("toJsonObject", "()Lorg/json/JSONObject;", "")]
		public unsafe global::Org.Json.JSONObject ToJsonObject ()
		{
			if (id_toJsonObject == IntPtr.Zero)
				id_toJsonObject = JNIEnv.GetMethodID (class_ref, "toJsonObject", "()Lorg/json/JSONObject;");
			// Java builds the JSON object. The managed Org.Json.JSONObject wrapper takes ownership
			// of the returned local reference, and each call produces a new object from Java.
			return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (JNIEnv.CallObjectMethod  (Handle, id_toJsonObject), JniHandleOwnership.TransferLocalRef);
		}

	}
}
