/*
 * Binds a small Java enum describing whether an output device was detected, exposing its constants
 * as static C# properties. Each property resolves the Java class through class_ref, caches its
 * constant's field ID on first use, then reads and wraps the constant. ValueOf and Values reach
 * the Java enum's static lookup methods through method IDs cached the same way.
 */
using System;
using Android.Runtime;

namespace Com.Iab.Omid.Library.Prinevik.Adsession {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.iab.omid.library.prinevik.adsession']/class[@name='OutputDeviceStatus']"
	[global::Android.Runtime.Register ("com/iab/omid/library/prinevik/adsession/OutputDeviceStatus", DoNotGenerateAcw=true)]
	public sealed class OutputDeviceStatus : global::Java.Lang.Enum {

		/// <summary>
		/// Zero means the NOT_DETECTED field ID has not been looked up yet.
		/// </summary>
		static IntPtr NOT_DETECTED_jfieldId;

		[global::Android.Runtime.Register ("NOT_DETECTED")]
		public static global::Com.Iab.Omid.Library.Prinevik.Adsession.OutputDeviceStatus NotDetected {
			get {
				if (NOT_DETECTED_jfieldId == IntPtr.Zero)
					NOT_DETECTED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NOT_DETECTED", "Lcom/iab/omid/library/prinevik/adsession/OutputDeviceStatus;");
				// The field is read on every call; GetObject takes ownership of the local
				// reference through TransferLocalRef and releases it.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, NOT_DETECTED_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Iab.Omid.Library.Prinevik.Adsession.OutputDeviceStatus> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr UNKNOWN_jfieldId;

		[global::Android.Runtime.Register ("UNKNOWN")]
		public static global::Com.Iab.Omid.Library.Prinevik.Adsession.OutputDeviceStatus Unknown {
			get {
				if (UNKNOWN_jfieldId == IntPtr.Zero)
					UNKNOWN_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "UNKNOWN", "Lcom/iab/omid/library/prinevik/adsession/OutputDeviceStatus;");
				// Java enum constants are single objects, so every read of Unknown reaches the
				// same Java instance.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, UNKNOWN_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Iab.Omid.Library.Prinevik.Adsession.OutputDeviceStatus> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// The class handle is found on the first call and saved in java_class_handle
				// through the ref argument; later calls return it directly.
				return JNIEnv.FindClass ("com/iab/omid/library/prinevik/adsession/OutputDeviceStatus", ref java_class_handle);
			}
		}

		/// <summary>
		/// Lets the Java.Lang.Object base know which Java class and, below, which managed type this
		/// binding covers.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (OutputDeviceStatus); }
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer states whether the wrapper now owns it.
		/// </summary>
		internal OutputDeviceStatus (IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) {
		}

		static IntPtr id_valueOf_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.iab.omid.library.prinevik.adsession']/class[@name='OutputDeviceStatus']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/iab/omid/library/prinevik/adsession/OutputDeviceStatus;", "")]
		public static unsafe global::Com.Iab.Omid.Library.Prinevik.Adsession.OutputDeviceStatus ValueOf (string p0)
		{
			if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
				id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/iab/omid/library/prinevik/adsession/OutputDeviceStatus;");
			// For example, ValueOf("UNKNOWN") yields the constant that Unknown reads, while a name
			// matching no constant makes Java's valueOf throw.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				return global::Java.Lang.Object.GetObject<global::Com.Iab.Omid.Library.Prinevik.Adsession.OutputDeviceStatus> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs on success or failure, so the temporary Java string's local reference is
				// always released.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static IntPtr id_values;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.iab.omid.library.prinevik.adsession']/class[@name='OutputDeviceStatus']/method[@name='values' and count(parameter)=0]"
		[global::Android.Runtime.Register ("values", "()[Lcom/iab/omid/library/prinevik/adsession/OutputDeviceStatus;", "")]
		public static global::Com.Iab.Omid.Library.Prinevik.Adsession.OutputDeviceStatus[] Values ()
		{
			if (id_values == IntPtr.Zero)
				id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/iab/omid/library/prinevik/adsession/OutputDeviceStatus;");
			// The Java array from values() is copied into a managed OutputDeviceStatus array, and
			// its local reference is released through TransferLocalRef.
			return (global::Com.Iab.Omid.Library.Prinevik.Adsession.OutputDeviceStatus[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Iab.Omid.Library.Prinevik.Adsession.OutputDeviceStatus));
		}

	}
}
