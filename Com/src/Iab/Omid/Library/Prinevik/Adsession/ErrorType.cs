/*
 * Exposes a Java enum to C# through JNI. Each static property reads one enum constant from the
 * Java class and returns its managed wrapper, and ValueOf and Values call the Java enum's static
 * lookup methods. Every member first resolves the Java class through class_ref. It then looks up a
 * field or method ID on first use and caches it in a static field, so later calls skip that
 * lookup.
 */
using System;
using Android.Runtime;

namespace Com.Iab.Omid.Library.Prinevik.Adsession {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.iab.omid.library.prinevik.adsession']/class[@name='ErrorType']"
	[global::Android.Runtime.Register ("com/iab/omid/library/prinevik/adsession/ErrorType", DoNotGenerateAcw=true)]
	public sealed class ErrorType : global::Java.Lang.Enum {

		/// <summary>
		/// JNI field ID for GENERIC; zero means it has not been looked up yet, which is what the
		/// getter tests.
		/// </summary>
		static IntPtr GENERIC_jfieldId;

		[global::Android.Runtime.Register ("GENERIC")]
		public static global::Com.Iab.Omid.Library.Prinevik.Adsession.ErrorType Generic {
			get {
				if (GENERIC_jfieldId == IntPtr.Zero)
					GENERIC_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "GENERIC", "Lcom/iab/omid/library/prinevik/adsession/ErrorType;");
				// The static field read yields a local reference, which GetObject takes over
				// through TransferLocalRef and releases once the managed wrapper is found or made.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, GENERIC_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Iab.Omid.Library.Prinevik.Adsession.ErrorType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr VIDEO_jfieldId;

		[global::Android.Runtime.Register ("VIDEO")]
		public static global::Com.Iab.Omid.Library.Prinevik.Adsession.ErrorType Video {
			get {
				if (VIDEO_jfieldId == IntPtr.Zero)
					VIDEO_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "VIDEO", "Lcom/iab/omid/library/prinevik/adsession/ErrorType;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, VIDEO_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Iab.Omid.Library.Prinevik.Adsession.ErrorType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached handle to the Java class; FindClass fills it through the ref argument on the
		/// first call and returns the stored handle afterwards.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/iab/omid/library/prinevik/adsession/ErrorType", ref java_class_handle);
			}
		}

		/// <summary>
		/// Tells the Java.Lang.Object base which Java class and which managed type this wrapper
		/// binds.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ErrorType); }
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer states whether the new wrapper takes
		/// ownership of that reference or leaves it with the caller.
		/// </summary>
		internal ErrorType (IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) {
		}

		static IntPtr id_valueOf_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.iab.omid.library.prinevik.adsession']/class[@name='ErrorType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/iab/omid/library/prinevik/adsession/ErrorType;", "")]
		public static unsafe global::Com.Iab.Omid.Library.Prinevik.Adsession.ErrorType ValueOf (string p0)
		{
			if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
				id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/iab/omid/library/prinevik/adsession/ErrorType;");
			// The Java string is a local reference. The finally block deletes it even when valueOf
			// throws, for example for a name that matches no constant.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				return global::Java.Lang.Object.GetObject<global::Com.Iab.Omid.Library.Prinevik.Adsession.ErrorType> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static IntPtr id_values;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.iab.omid.library.prinevik.adsession']/class[@name='ErrorType']/method[@name='values' and count(parameter)=0]"
		[global::Android.Runtime.Register ("values", "()[Lcom/iab/omid/library/prinevik/adsession/ErrorType;", "")]
		public static global::Com.Iab.Omid.Library.Prinevik.Adsession.ErrorType[] Values ()
		{
			if (id_values == IntPtr.Zero)
				id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/iab/omid/library/prinevik/adsession/ErrorType;");
			// The returned Java array is converted into a managed ErrorType array, and
			// TransferLocalRef releases the array's local reference after the copy.
			return (global::Com.Iab.Omid.Library.Prinevik.Adsession.ErrorType[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Iab.Omid.Library.Prinevik.Adsession.ErrorType));
		}

	}
}
