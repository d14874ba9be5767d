/*
 * Binds a Java enum with four constants so that C# code can read them and call the enum's static
 * valueOf and values methods. class_ref resolves the Java class once into java_class_handle. Each
 * property or method then fetches its own field or method ID on first use, stores it in a static
 * IntPtr and calls through JNIEnv. Results come back as Java local references, which are wrapped
 * into Position objects and released. Every field is static, so an instance holds nothing beyond
 * its wrapped handle.
 */
using System;
using Android.Runtime;

namespace Com.Iab.Omid.Library.Prinevik.Adsession.Media {
	/// <java-name>com/iab/omid/library/prinevik/adsession/media/Position</java-name>
	[global::Android.Runtime.Register ("com/iab/omid/library/prinevik/adsession/media/Position", DoNotGenerateAcw=true)]
	public sealed class Position : global::Java.Lang.Enum {
		/// <summary>
		/// Each constant has one cached JNI field ID, and a zero value forces the lookup on the
		/// next access.
		/// </summary>
		static IntPtr MIDROLL_jfieldId;
		static IntPtr POSTROLL_jfieldId;
		static IntPtr PREROLL_jfieldId;
		static IntPtr STANDALONE_jfieldId;

		/// <summary>
		/// Holds the class reference found by name, which every member shares through class_ref.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/iab/omid/library/prinevik/adsession/media/Position", ref java_class_handle);
			}
		}

		/// <summary>
		/// These base-class hooks identify the Java class and the managed type that this wrapper
		/// binds.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Position); }
		}

		/// <summary>
		/// Used when a Java Position reference must be wrapped, for example by GetObject in the
		/// getters below. transfer says whether the wrapper takes ownership of that reference.
		/// </summary>
		internal Position (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Method IDs for valueOf and values are cached lazily, in the same way as the field IDs.
		/// </summary>
		static IntPtr id_valueOf_Ljava_lang_String_;
		static IntPtr id_values;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.iab.omid.library.prinevik.adsession.media']/class[@name='Position']/field[@name='MIDROLL']"
		[Register ("MIDROLL")]
		public static global::Com.Iab.Omid.Library.Prinevik.Adsession.Media.Position Midroll {
			get {
				// The field name and the type signature together identify the static field, and a
				// mismatch with the Java class makes the lookup fail.
				if (MIDROLL_jfieldId == IntPtr.Zero)
					MIDROLL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MIDROLL", "Lcom/iab/omid/library/prinevik/adsession/media/Position;");
				// Each read yields a managed wrapper for the constant. GetObject owns and releases
				// the local reference from GetStaticObjectField.
				return global::Java.Lang.Object.GetObject<global::Com.Iab.Omid.Library.Prinevik.Adsession.Media.Position> (JNIEnv.GetStaticObjectField (class_ref, MIDROLL_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.iab.omid.library.prinevik.adsession.media']/class[@name='Position']/field[@name='POSTROLL']"
		[Register ("POSTROLL")]
		public static global::Com.Iab.Omid.Library.Prinevik.Adsession.Media.Position Postroll {
			get {
				if (POSTROLL_jfieldId == IntPtr.Zero)
					POSTROLL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "POSTROLL", "Lcom/iab/omid/library/prinevik/adsession/media/Position;");
				return global::Java.Lang.Object.GetObject<global::Com.Iab.Omid.Library.Prinevik.Adsession.Media.Position> (JNIEnv.GetStaticObjectField (class_ref, POSTROLL_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.iab.omid.library.prinevik.adsession.media']/class[@name='Position']/field[@name='PREROLL']"
		[Register ("PREROLL")]
		public static global::Com.Iab.Omid.Library.Prinevik.Adsession.Media.Position Preroll {
			get {
				if (PREROLL_jfieldId == IntPtr.Zero)
					PREROLL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PREROLL", "Lcom/iab/omid/library/prinevik/adsession/media/Position;");
				// All four getters differ only in the field name, so a new constant needs its own
				// ID field and an identical getter.
				return global::Java.Lang.Object.GetObject<global::Com.Iab.Omid.Library.Prinevik.Adsession.Media.Position> (JNIEnv.GetStaticObjectField (class_ref, PREROLL_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.iab.omid.library.prinevik.adsession.media']/class[@name='Position']/field[@name='STANDALONE']"
		[Register ("STANDALONE")]
		public static global::Com.Iab.Omid.Library.Prinevik.Adsession.Media.Position Standalone {
			get {
				if (STANDALONE_jfieldId == IntPtr.Zero)
					STANDALONE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "STANDALONE", "Lcom/iab/omid/library/prinevik/adsession/media/Position;");
				return global::Java.Lang.Object.GetObject<global::Com.Iab.Omid.Library.Prinevik.Adsession.Media.Position> (JNIEnv.GetStaticObjectField (class_ref, STANDALONE_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.iab.omid.library.prinevik.adsession.media']/class[@name='Position']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/iab/omid/library/prinevik/adsession/media/Position;", "")]
		public static unsafe global::Com.Iab.Omid.Library.Prinevik.Adsession.Media.Position ValueOf (string p0)
		{
			// The first call resolves the static valueOf(String) method, and the ID is reused
			// after that.
			if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
				id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/iab/omid/library/prinevik/adsession/media/Position;");
			// Creates a Java string local reference, which the finally block deletes.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				// For example, ValueOf("MIDROLL") returns Midroll, while a name that matches no
				// constant throws from the Java side.
				var __rm = global::Java.Lang.Object.GetObject<global::Com.Iab.Omid.Library.Prinevik.Adsession.Media.Position> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				return __rm;
			} finally {
				// The reference is released even when the Java call throws.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.iab.omid.library.prinevik.adsession.media']/class[@name='Position']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/iab/omid/library/prinevik/adsession/media/Position;", "")]
		public static unsafe global::Com.Iab.Omid.Library.Prinevik.Adsession.Media.Position[] Values ()
		{
			if (id_values == IntPtr.Zero)
				id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/iab/omid/library/prinevik/adsession/media/Position;");
			// values() returns the four constants as a new array in declaration order, and
			// GetArray converts it to Position[] while taking the array's local reference.
			return (global::Com.Iab.Omid.Library.Prinevik.Adsession.Media.Position[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Iab.Omid.Library.Prinevik.Adsession.Media.Position));
		}
	}
}
