/*
 * Wraps an existing Java ad session configuration object so managed code can read its two
 * ownership flags, get its JSON form, and create new instances through the Java static factory.
 * Every call goes through JNI. The class handle and each method ID are looked up on first use,
 * cached in static fields and reused after that. Managed reads dispatch virtually when the object
 * is exactly this type and non-virtually otherwise. The n_ callbacks let Java reach managed
 * overrides of the same members through the delegates returned by the Get...Handler methods.
 */
using System;
using Android.Runtime;

namespace Com.Iab.Omid.Library.Prinevik.Adsession
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.iab.omid.library.prinevik.adsession']/class[@name='AdSessionConfiguration']"
	[global::Android.Runtime.Register ("com/iab/omid/library/prinevik/adsession/AdSessionConfiguration", DoNotGenerateAcw=true)]
	public partial class AdSessionConfiguration : global::Java.Lang.Object {
		/// <summary>
		/// Cached JNI class reference, empty until the first class_ref read. FindClass fills it
		/// through the ref argument, so the lookup by name only runs while the field is still
		/// unset.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/iab/omid/library/prinevik/adsession/AdSessionConfiguration", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType mark where managed dispatch stops. An instance whose
		/// GetType() equals ThresholdType is a plain wrapper, and any other instance is a managed
		/// subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (AdSessionConfiguration); }
		}

		/// <summary>
		/// Wraps a Java reference that already exists and does not create a Java object. transfer
		/// says whether the wrapper takes over that reference, as with TransferLocalRef, or leaves
		/// it with the caller, as with DoNotTransfer.
		/// </summary>
		protected AdSessionConfiguration (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached delegate and method ID for isNativeImpressionOwner. Both start empty and are
		/// filled on first use, and IntPtr.Zero in the ID field means the lookup has not run yet.
		/// </summary>
		static Delegate cb_isNativeImpressionOwner;
		static IntPtr id_isNativeImpressionOwner;
		#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on IsNativeImpressionOwner names this method as its connector. It
		/// builds the marshalling delegate only once and returns the same instance on later calls.
		/// </summary>
		static Delegate GetIsNativeImpressionOwnerHandler ()
		{
			if (cb_isNativeImpressionOwner == null)
				cb_isNativeImpressionOwner = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsNativeImpressionOwner);
			return cb_isNativeImpressionOwner;
		}

		/// <summary>
		/// Callback entry for Java when the member is overridden in managed code. It finds the
		/// managed wrapper for the Java this and returns the value of the property, which a
		/// subclass may have overridden.
		/// </summary>
		static bool n_IsNativeImpressionOwner (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because the native this reference belongs to the calling Java
			// frame, so the wrapper must not release it.
			global::Com.Iab.Omid.Library.Prinevik.Adsession.AdSessionConfiguration __this = global::Java.Lang.Object.GetObject<Com.Iab.Omid.Library.Prinevik.Adsession.AdSessionConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsNativeImpressionOwner;
		}
		#pragma warning restore 0169

		static IntPtr id_isNativeMediaEventsOwner;
		
		#pragma warning disable 0169
		/// <summary>
		/// Creates and caches the delegate once, in the same way as the impression handler, but for
		/// isNativeMediaEventsOwner.
		/// </summary>
		static Delegate GetIsNativeMediaEventsOwnerHandler ()
		{
			if (cb_isNativeMediaEventsOwner == null)
				cb_isNativeMediaEventsOwner = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsNativeMediaEventsOwner);
			return cb_isNativeMediaEventsOwner;
		}

		/// <summary>
		/// Mirrors n_IsNativeImpressionOwner: it resolves the wrapper without taking over the
		/// reference and reads the managed property.
		/// </summary>
		static bool n_IsNativeMediaEventsOwner (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Iab.Omid.Library.Prinevik.Adsession.AdSessionConfiguration __this = global::Java.Lang.Object.GetObject<Com.Iab.Omid.Library.Prinevik.Adsession.AdSessionConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsNativeMediaEventsOwner;
		}
		#pragma warning restore 0169

		static Delegate cb_isNativeMediaEventsOwner;
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.iab.omid.library.prinevik.adsession']/class[@name='AdSessionConfiguration']/method[@name='isNativeImpressionOwner' and count(parameter)=0]"
		[Register ("isNativeImpressionOwner", "()Z", "GetIsNativeImpressionOwnerHandler")]
		public virtual unsafe bool IsNativeImpressionOwner {
			get {
				// The ID is looked up against class_ref once and reused by the virtual branch
				// below.
				if (id_isNativeImpressionOwner == IntPtr.Zero)
					id_isNativeImpressionOwner = JNIEnv.GetMethodID (class_ref, "isNativeImpressionOwner", "()Z");
				// An exact-type instance calls the Java method virtually, so the Java object's own
				// implementation runs. A managed subclass instead calls non-virtually on
				// ThresholdClass, which runs this Java class's body. This keeps a managed override
				// that calls base from looping back into itself through Java dispatch.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_isNativeImpressionOwner);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isNativeImpressionOwner", "()Z"));
			}
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.iab.omid.library.prinevik.adsession']/class[@name='AdSessionConfiguration']/method[@name='isNativeMediaEventsOwner' and count(parameter)=0]"
		[Register ("isNativeMediaEventsOwner", "()Z", "GetIsNativeMediaEventsOwnerHandler")]
		public virtual unsafe bool IsNativeMediaEventsOwner {
			get {
				if (id_isNativeMediaEventsOwner == IntPtr.Zero)
					id_isNativeMediaEventsOwner = JNIEnv.GetMethodID (class_ref, "isNativeMediaEventsOwner", "()Z");
				// Dispatch works as in IsNativeImpressionOwner. The non-virtual branch looks up
				// its method ID again on every call and does not use the cached field.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_isNativeMediaEventsOwner);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isNativeMediaEventsOwner", "()Z"));
			}
		}

		static Delegate cb_toJsonObject;
		#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate for toJsonObject once, for the case where Java calls into a managed
		/// override.
		/// </summary>
		static Delegate GetToJsonObjectHandler ()
		{
			if (cb_toJsonObject == null)
				cb_toJsonObject = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ToJsonObject);
			return cb_toJsonObject;
		}

		static IntPtr n_ToJsonObject (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Iab.Omid.Library.Prinevik.Adsession.AdSessionConfiguration __this = global::Java.Lang.Object.GetObject<Com.Iab.Omid.Library.Prinevik.Adsession.AdSessionConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns a new local JNI reference to the object produced by the managed
			// ToJsonObject, and Java receives that reference as the method result.
			return JNIEnv.ToLocalJniHandle (__this.ToJsonObject ());
		}
		#pragma warning restore 0169

		/// <summary>
		/// Cached ID of the static factory. Its name spells out the Java parameter list: creative
		/// type, impression type, two owners and a boolean.
		/// </summary>
		static IntPtr id_createAdSessionConfiguration_Lcom_iab_omid_library_prinevik_adsession_CreativeType_Lcom_iab_omid_library_prinevik_adsession_ImpressionType_Lcom_iab_omid_library_prinevik_adsession_Owner_Lcom_iab_omid_library_prinevik_adsession_Owner_Z;
				
		// Metadata.xml XPath method reference: path="/api/package[@name='com.iab.omid.library.prinevik.adsession']/class[@name='AdSessionConfiguration']/method[@name='createAdSessionConfiguration' and count(parameter)=5 and parameter[1][@type='com.iab.omid.library.prinevik.adsession.CreativeType'] and parameter[2][@type='com.iab.omid.library.prinevik.adsession.ImpressionType'] and parameter[3][@type='com.iab.omid.library.prinevik.adsession.Owner'] and parameter[4][@type='com.iab.omid.library.prinevik.adsession.Owner'] and parameter[5][@type='boolean']]"
		[Register ("createAdSessionConfiguration", "(Lcom/iab/omid/library/prinevik/adsession/CreativeType;Lcom/iab/omid/library/prinevik/adsession/ImpressionType;Lcom/iab/omid/library/prinevik/adsession/Owner;Lcom/iab/omid/library/prinevik/adsession/Owner;Z)Lcom/iab/omid/library/prinevik/adsession/AdSessionConfiguration;", "")]
		public static unsafe global::Com.Iab.Omid.Library.Prinevik.Adsession.AdSessionConfiguration CreateAdSessionConfiguration (global::Com.Iab.Omid.Library.Prinevik.Adsession.CreativeType p0, global::Com.Iab.Omid.Library.Prinevik.Adsession.ImpressionType p1, global::Com.Iab.Omid.Library.Prinevik.Adsession.Owner p2, global::Com.Iab.Omid.Library.Prinevik.Adsession.Owner p3, bool p4)
		{
			if (id_createAdSessionConfiguration_Lcom_iab_omid_library_prinevik_adsession_CreativeType_Lcom_iab_omid_library_prinevik_adsession_ImpressionType_Lcom_iab_omid_library_prinevik_adsession_Owner_Lcom_iab_omid_library_prinevik_adsession_Owner_Z == IntPtr.Zero)
				id_createAdSessionConfiguration_Lcom_iab_omid_library_prinevik_adsession_CreativeType_Lcom_iab_omid_library_prinevik_adsession_ImpressionType_Lcom_iab_omid_library_prinevik_adsession_Owner_Lcom_iab_omid_library_prinevik_adsession_Owner_Z = JNIEnv.GetStaticMethodID (class_ref, "createAdSessionConfiguration", "(Lcom/iab/omid/library/prinevik/adsession/CreativeType;Lcom/iab/omid/library/prinevik/adsession/ImpressionType;Lcom/iab/omid/library/prinevik/adsession/Owner;Lcom/iab/omid/library/prinevik/adsession/Owner;Z)Lcom/iab/omid/library/prinevik/adsession/AdSessionConfiguration;");
			// The five arguments are packed into a JValue array on the stack, in Java parameter
			// order. The array lives only for this call, and that is why the method is unsafe.
			JValue* __args = stackalloc JValue [5];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (p3);
			__args [4] = new JValue (p4);
			// TransferLocalRef hands the local reference returned by the factory to the managed
			// result, which then owns it.
			global::Com.Iab.Omid.Library.Prinevik.Adsession.AdSessionConfiguration __ret = global::Java.Lang.Object.GetObject<Com.Iab.Omid.Library.Prinevik.Adsession.AdSessionConfiguration> (JNIEnv.CallStaticObjectMethod  (class_ref, id_createAdSessionConfiguration_Lcom_iab_omid_library_prinevik_adsession_CreativeType_Lcom_iab_omid_library_prinevik_adsession_ImpressionType_Lcom_iab_omid_library_prinevik_adsession_Owner_Lcom_iab_omid_library_prinevik_adsession_Owner_Z, __args), JniHandleOwnership.TransferLocalRef);
			// Keeps the four wrapper arguments reachable until the Java call has returned, so
			// their Java handles cannot be released partway through it. p4 is a plain bool and
			// needs no such guard.
			GC.KeepAlive (p0);
			GC.KeepAlive (p1);
			GC.KeepAlive (p2);
			GC.KeepAlive (p3);
			return __ret;
		}
		/// <summary>
		/// Stays IntPtr.Zero until ToJsonObject first runs.
		/// </summary>
		static IntPtr id_toJsonObject;
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.iab.omid.library.prinevik.adsession']/class[@name='AdSessionConfiguration']/method[@name='toJsonObject' and count(parameter)=0]"
		[Register ("toJsonObject", "()Lorg/json/JSONObject;", "GetToJsonObjectHandler")]
		public virtual unsafe global::Org.Json.JSONObject ToJsonObject ()
		{
			if (id_toJsonObject == IntPtr.Zero)
				id_toJsonObject = JNIEnv.GetMethodID (class_ref, "toJsonObject", "()Lorg/json/JSONObject;");
			// Dispatch splits as in the boolean properties. In both branches the managed wrapper
			// takes over the returned JSONObject local reference.
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<Org.Json.JSONObject> (JNIEnv.CallObjectMethod  (Handle, id_toJsonObject), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<Org.Json.JSONObject> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "toJsonObject", "()Lorg/json/JSONObject;")), JniHandleOwnership.TransferLocalRef);
		}

	}
}
