/*
 * Exposes a Java enum with three constants, JAVASCRIPT, NATIVE and NONE, as a managed wrapper.
 * Each constant property, along with ValueOf and Values, resolves the Java class through
 * class_ref, looks up a field or method ID once into a static IntPtr, and wraps the object Java
 * returns. The constructor only adopts an existing Java reference, so all values come from the
 * Java side.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Com.Iab.Omid.Library.Prinevik.Adsession {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.iab.omid.library.prinevik.adsession']/enum-class[@managedName='Owner']"
	[global::Android.Runtime.Register ("com/iab/omid/library/prinevik/adsession/Owner", DoNotGenerateAcw=true)]
	public sealed class Owner : global::Java.Lang.Enum {
		/// <summary>
		/// One cached field ID per constant. Each stays IntPtr.Zero until its property is first
		/// read.
		/// </summary>
		static IntPtr JAVASCRIPT_jfieldId;
		static IntPtr NATIVE_jfieldId;
		static IntPtr NONE_jfieldId;
		internal static new IntPtr java_class_handle;

		internal static new IntPtr class_ref {
			get {
				// FindClass fills java_class_handle on the first call and returns the stored
				// handle afterward, so the class lookup is shared by every member.
				return JNIEnv.FindClass ("com/iab/omid/library/prinevik/adsession/Owner", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Owner); }
		}

		[Register ("JAVASCRIPT")]
		public static global::Com.Iab.Omid.Library.Prinevik.Adsession.Owner Javascript {
			get {
				if (JAVASCRIPT_jfieldId == IntPtr.Zero)
					JAVASCRIPT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "JAVASCRIPT", "Lcom/iab/omid/library/prinevik/adsession/Owner;");
				// Each read fetches the static field again and wraps the result. Only the field ID
				// is cached, not the wrapper for the constant.
				return global::Java.Lang.Object.GetObject<global::Com.Iab.Omid.Library.Prinevik.Adsession.Owner> (JNIEnv.GetStaticObjectField (class_ref, JAVASCRIPT_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("NATIVE")]
		public static global::Com.Iab.Omid.Library.Prinevik.Adsession.Owner Native {
			get {
				if (NATIVE_jfieldId == IntPtr.Zero)
					NATIVE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NATIVE", "Lcom/iab/omid/library/prinevik/adsession/Owner;");
				return global::Java.Lang.Object.GetObject<global::Com.Iab.Omid.Library.Prinevik.Adsession.Owner> (JNIEnv.GetStaticObjectField (class_ref, NATIVE_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("NONE")]
		public static global::Com.Iab.Omid.Library.Prinevik.Adsession.Owner None {
			get {
				if (NONE_jfieldId == IntPtr.Zero)
					NONE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NONE", "Lcom/iab/omid/library/prinevik/adsession/Owner;");
				return global::Java.Lang.Object.GetObject<global::Com.Iab.Omid.Library.Prinevik.Adsession.Owner> (JNIEnv.GetStaticObjectField (class_ref, NONE_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Used when Java hands back an Owner reference. transfer decides whether this wrapper
		/// becomes responsible for releasing javaReference.
		/// </summary>
		internal Owner (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_valueOf_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.iab.omid.library.prinevik.adsession']/enum-class[@managedName='Owner']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/iab/omid/library/prinevik/adsession/Owner;", "")]
		public static unsafe global::Com.Iab.Omid.Library.Prinevik.Adsession.Owner ValueOf (string p0)
		{
			if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
				id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/iab/omid/library/prinevik/adsession/Owner;");
			// The Java string is a local reference owned by this method. The finally block
			// releases it whether valueOf returns or throws for a name that matches no constant.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				return global::Java.Lang.Object.GetObject<global::Com.Iab.Omid.Library.Prinevik.Adsession.Owner> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static IntPtr id_values;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.iab.omid.library.prinevik.adsession']/enum-class[@managedName='Owner']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/iab/omid/library/prinevik/adsession/Owner;", "")]
		public static global::Com.Iab.Omid.Library.Prinevik.Adsession.Owner[] Values ()
		{
			if (id_values == IntPtr.Zero)
				id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/iab/omid/library/prinevik/adsession/Owner;");
			// Copies the Java array of constants into a new managed array on each call. GetArray
			// takes over the array's local reference and releases it.
			return (global::Com.Iab.Omid.Library.Prinevik.Adsession.Owner[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Iab.Omid.Library.Prinevik.Adsession.Owner));
		}

	}
}
