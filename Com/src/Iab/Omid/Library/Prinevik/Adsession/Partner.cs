/*
 * Wraps a Java object that reports a name and a version string. Instances come from CreatePartner,
 * which passes two managed strings to a static Java factory. The class is not sealed, so Name and
 * Version are virtual and registered with handler callbacks. When Java calls getName or getVersion
 * on a managed subclass, n_GetName or n_GetVersion route the call to the managed override. The
 * getters themselves choose between a virtual and a nonvirtual Java call so that they do not call
 * back into that override.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Com.Iab.Omid.Library.Prinevik.Adsession {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.iab.omid.library.prinevik.adsession']/class[@managedName='Partner']"
	[global::Android.Runtime.Register ("com/iab/omid/library/prinevik/adsession/Partner", DoNotGenerateAcw=true)]
	public class Partner : global::Java.Lang.Object {
		internal static new IntPtr java_class_handle;

		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/iab/omid/library/prinevik/adsession/Partner", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Partner); }
		}

		/// <summary>
		/// Protected so that subclasses can wrap existing references. transfer says who owns
		/// javaReference.
		/// </summary>
		protected Partner (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Holds the marshaling delegate for n_GetName. It is created once and then reused, and the
		/// connector name GetGetNameHandler in the Register attribute on Name points to it.
		/// </summary>
		static Delegate cb_getName;

		static Delegate GetGetNameHandler ()
		{
			if (cb_getName == null)
				cb_getName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetName);
			return cb_getName;
		}

		/// <summary>
		/// Called from Java. It finds the managed instance for native__this with DoNotTransfer,
		/// because Java still owns that reference. It then reads Name, which may be a subclass
		/// override, and returns it as a new Java string local reference.
		/// </summary>
		static IntPtr n_GetName (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Iab.Omid.Library.Prinevik.Adsession.Partner __this = global::Java.Lang.Object.GetObject<global::Com.Iab.Omid.Library.Prinevik.Adsession.Partner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Name);
		}

		static IntPtr id_getName;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.iab.omid.library.prinevik.adsession']/class[@managedName='Partner']/method[@name='getName' and count(parameter)=0]"
		public virtual unsafe string Name {
			[Register ("getName", "()Ljava/lang/String;", "GetGetNameHandler")]
			get {
				if (id_getName == IntPtr.Zero)
					id_getName = JNIEnv.GetMethodID (class_ref, "getName", "()Ljava/lang/String;");
				// When this object is exactly a Partner, a normal virtual Java call is made. For a
				// managed subclass, a virtual call would reach n_GetName and re-enter the
				// override, which loops if the override calls base.Name. The nonvirtual call runs
				// the Java class's own getName instead, and that branch looks up its method ID on
				// every call rather than caching it.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getName), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getName", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getVersion;

		static Delegate GetGetVersionHandler ()
		{
			if (cb_getVersion == null)
				cb_getVersion = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetVersion);
			return cb_getVersion;
		}

		/// <summary>
		/// Mirrors n_GetName for getVersion. The Java reference to native__this stays owned by
		/// Java, and the returned string is a new local reference.
		/// </summary>
		static IntPtr n_GetVersion (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Iab.Omid.Library.Prinevik.Adsession.Partner __this = global::Java.Lang.Object.GetObject<global::Com.Iab.Omid.Library.Prinevik.Adsession.Partner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Version);
		}

		static IntPtr id_getVersion;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.iab.omid.library.prinevik.adsession']/class[@managedName='Partner']/method[@name='getVersion' and count(parameter)=0]"
		public virtual unsafe string Version {
			[Register ("getVersion", "()Ljava/lang/String;", "GetGetVersionHandler")]
			get {
				if (id_getVersion == IntPtr.Zero)
					id_getVersion = JNIEnv.GetMethodID (class_ref, "getVersion", "()Ljava/lang/String;");
				// Makes the same virtual-or-nonvirtual choice as Name, here for getVersion.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getVersion), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getVersion", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_createPartner_Ljava_lang_String_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.iab.omid.library.prinevik.adsession']/class[@managedName='Partner']/method[@name='createPartner' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("createPartner", "(Ljava/lang/String;Ljava/lang/String;)Lcom/iab/omid/library/prinevik/adsession/Partner;", "")]
		public static unsafe global::Com.Iab.Omid.Library.Prinevik.Adsession.Partner CreatePartner (string p0, string p1)
		{
			if (id_createPartner_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_createPartner_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "createPartner", "(Ljava/lang/String;Ljava/lang/String;)Lcom/iab/omid/library/prinevik/adsession/Partner;");
			// Both strings become Java local references before the call. The finally block deletes
			// both, so neither is left behind if createPartner throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				// The argument order p0 then p1 matches the Java signature. The returned Partner
				// takes ownership of the local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Iab.Omid.Library.Prinevik.Adsession.Partner> (JNIEnv.CallStaticObjectMethod  (class_ref, id_createPartner_Ljava_lang_String_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

	}
}
