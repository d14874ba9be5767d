/*
 * Binds a Java enum of eight impression kinds and exposes each constant as a static C# property. A
 * property read resolves the Java class through class_ref and looks up the constant's field ID on
 * first use, caching it in its own static field. It then reads the field and wraps the returned
 * reference. ValueOf maps a constant name to its wrapper through the Java valueOf method. Values
 * copies the full constant list into a managed array. The cached class handle, field IDs and
 * method IDs are the only shared state, and no call needs another to run first.
 */
using System;
using Android.Runtime;

namespace Com.Iab.Omid.Library.Prinevik.Adsession {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.iab.omid.library.prinevik.adsession']/class[@name='ImpressionType']"
	[global::Android.Runtime.Register ("com/iab/omid/library/prinevik/adsession/ImpressionType", DoNotGenerateAcw=true)]
	public sealed class ImpressionType : global::Java.Lang.Enum {

		/// <summary>
		/// Zero until the Audible getter first runs; after that it holds the JNI field ID for
		/// AUDIBLE.
		/// </summary>
		static IntPtr AUDIBLE_jfieldId;

		[global::Android.Runtime.Register ("AUDIBLE")]
		public static global::Com.Iab.Omid.Library.Prinevik.Adsession.ImpressionType Audible {
			get {
				if (AUDIBLE_jfieldId == IntPtr.Zero)
					AUDIBLE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "AUDIBLE", "Lcom/iab/omid/library/prinevik/adsession/ImpressionType;");
				// The field read returns a local reference, and TransferLocalRef hands it to
				// GetObject, which releases it after finding or making the wrapper.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, AUDIBLE_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Iab.Omid.Library.Prinevik.Adsession.ImpressionType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr BEGIN_TO_RENDER_jfieldId;

		[global::Android.Runtime.Register ("BEGIN_TO_RENDER")]
		public static global::Com.Iab.Omid.Library.Prinevik.Adsession.ImpressionType BeginToRender {
			get {
				// For example, the first BeginToRender read performs two JNI steps, the ID lookup
				// and the field read. Each later read performs only the field read.
				if (BEGIN_TO_RENDER_jfieldId == IntPtr.Zero)
					BEGIN_TO_RENDER_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "BEGIN_TO_RENDER", "Lcom/iab/omid/library/prinevik/adsession/ImpressionType;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, BEGIN_TO_RENDER_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Iab.Omid.Library.Prinevik.Adsession.ImpressionType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr DEFINED_BY_JAVASCRIPT_jfieldId;

		[global::Android.Runtime.Register ("DEFINED_BY_JAVASCRIPT")]
		public static global::Com.Iab.Omid.Library.Prinevik.Adsession.ImpressionType DefinedByJavascript {
			get {
				if (DEFINED_BY_JAVASCRIPT_jfieldId == IntPtr.Zero)
					DEFINED_BY_JAVASCRIPT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DEFINED_BY_JAVASCRIPT", "Lcom/iab/omid/library/prinevik/adsession/ImpressionType;");
				// Java enum constants are single objects, so repeated reads of DefinedByJavascript
				// reach the same Java instance, even though only the field ID is cached here.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, DEFINED_BY_JAVASCRIPT_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Iab.Omid.Library.Prinevik.Adsession.ImpressionType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr LOADED_jfieldId;

		[global::Android.Runtime.Register ("LOADED")]
		public static global::Com.Iab.Omid.Library.Prinevik.Adsession.ImpressionType Loaded {
			get {
				if (LOADED_jfieldId == IntPtr.Zero)
					LOADED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "LOADED", "Lcom/iab/omid/library/prinevik/adsession/ImpressionType;");
				// Each getter calls class_ref again. After the first call this returns the stored
				// class handle instead of searching again.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, LOADED_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Iab.Omid.Library.Prinevik.Adsession.ImpressionType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr ONE_PIXEL_jfieldId;

		[global::Android.Runtime.Register ("ONE_PIXEL")]
		public static global::Com.Iab.Omid.Library.Prinevik.Adsession.ImpressionType OnePixel {
			get {
				if (ONE_PIXEL_jfieldId == IntPtr.Zero)
					ONE_PIXEL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ONE_PIXEL", "Lcom/iab/omid/library/prinevik/adsession/ImpressionType;");
				// The lookup uses the JNI type descriptor above, so it succeeds only if ONE_PIXEL
				// is declared in Java with this enum type.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ONE_PIXEL_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Iab.Omid.Library.Prinevik.Adsession.ImpressionType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr OTHER_jfieldId;

		[global::Android.Runtime.Register ("OTHER")]
		public static global::Com.Iab.Omid.Library.Prinevik.Adsession.ImpressionType Other {
			get {
				// If two threads see a zero ID together, both look it up and store the same value,
				// which leaves the outcome unchanged.
				if (OTHER_jfieldId == IntPtr.Zero)
					OTHER_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "OTHER", "Lcom/iab/omid/library/prinevik/adsession/ImpressionType;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, OTHER_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Iab.Omid.Library.Prinevik.Adsession.ImpressionType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr UNSPECIFIED_jfieldId;

		[global::Android.Runtime.Register ("UNSPECIFIED")]
		public static global::Com.Iab.Omid.Library.Prinevik.Adsession.ImpressionType Unspecified {
			get {
				if (UNSPECIFIED_jfieldId == IntPtr.Zero)
					UNSPECIFIED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "UNSPECIFIED", "Lcom/iab/omid/library/prinevik/adsession/ImpressionType;");
				// The JNI field name must match the Java constant exactly; the C# property name
				// plays no part in the lookup.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, UNSPECIFIED_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Iab.Omid.Library.Prinevik.Adsession.ImpressionType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr VIEWABLE_jfieldId;

		[global::Android.Runtime.Register ("VIEWABLE")]
		public static global::Com.Iab.Omid.Library.Prinevik.Adsession.ImpressionType Viewable {
			get {
				if (VIEWABLE_jfieldId == IntPtr.Zero)
					VIEWABLE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "VIEWABLE", "Lcom/iab/omid/library/prinevik/adsession/ImpressionType;");
				// Follows the same read-and-wrap step as the other constants; ownership of the
				// local reference passes to GetObject.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, VIEWABLE_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Iab.Omid.Library.Prinevik.Adsession.ImpressionType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// FindClass takes the slash-separated JNI class name and stores the found handle
				// in java_class_handle through the ref argument for reuse.
				return JNIEnv.FindClass ("com/iab/omid/library/prinevik/adsession/ImpressionType", ref java_class_handle);
			}
		}

		/// <summary>
		/// Gives the Java.Lang.Object base the Java class handle for this binding.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Gives the base the managed type matching ThresholdClass.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (ImpressionType); }
		}

		/// <summary>
		/// Wraps a Java reference to an existing constant; transfer decides whether this wrapper
		/// owns that reference.
		/// </summary>
		internal ImpressionType (IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) {
		}

		static IntPtr id_valueOf_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.iab.omid.library.prinevik.adsession']/class[@name='ImpressionType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/iab/omid/library/prinevik/adsession/ImpressionType;", "")]
		public static unsafe global::Com.Iab.Omid.Library.Prinevik.Adsession.ImpressionType ValueOf (string p0)
		{
			// The static method ID is looked up once and kept for every later ValueOf call.
			if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
				id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/iab/omid/library/prinevik/adsession/ImpressionType;");
			// For example, ValueOf("LOADED") returns the constant that Loaded reads. Java's
			// valueOf needs an exact name match, so "loaded" throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				return global::Java.Lang.Object.GetObject<global::Com.Iab.Omid.Library.Prinevik.Adsession.ImpressionType> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				// Deleting the string in finally releases it even when the Java call throws.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static IntPtr id_values;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.iab.omid.library.prinevik.adsession']/class[@name='ImpressionType']/method[@name='values' and count(parameter)=0]"
		[global::Android.Runtime.Register ("values", "()[Lcom/iab/omid/library/prinevik/adsession/ImpressionType;", "")]
		public static global::Com.Iab.Omid.Library.Prinevik.Adsession.ImpressionType[] Values ()
		{
			// Looked up on the first Values call only, like the valueOf ID above.
			if (id_values == IntPtr.Zero)
				id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/iab/omid/library/prinevik/adsession/ImpressionType;");
			// Java's values() returns a new array in declaration order. GetArray copies it into an
			// ImpressionType array, and TransferLocalRef frees the Java array's local reference.
			return (global::Com.Iab.Omid.Library.Prinevik.Adsession.ImpressionType[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Iab.Omid.Library.Prinevik.Adsession.ImpressionType));
		}

	}
}
