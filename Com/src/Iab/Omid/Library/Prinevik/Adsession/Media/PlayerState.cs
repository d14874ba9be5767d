/*
 * Exposes a Java enum's five constants and its static valueOf and values methods to C# through
 * JNI. Every member resolves the Java class through class_ref. It looks up its own field or method
 * ID once and keeps it in a static IntPtr, then calls across JNI and wraps the returned Java
 * reference as a managed PlayerState. The only shared state is these cached handles and IDs, which
 * start at zero and are filled on first use, so no member needs another to be called first.
 */
using System;
using Android.Runtime;

namespace Com.Iab.Omid.Library.Prinevik.Adsession.Media {
	/// <java-name>com/iab/omid/library/prinevik/adsession/media/PlayerState</java-name>
	[global::Android.Runtime.Register ("com/iab/omid/library/prinevik/adsession/media/PlayerState", DoNotGenerateAcw=true)]
	public sealed class PlayerState : global::Java.Lang.Enum {
		/// <summary>
		/// Static field IDs, one per constant, stay zero until the matching property is first read.
		/// A JNI field ID stays valid while the class is loaded, so nothing here ever resets them.
		/// </summary>
		static IntPtr COLLAPSED_jfieldId;
		static IntPtr EXPANDED_jfieldId;
		static IntPtr FULLSCREEN_jfieldId;
		static IntPtr MINIMIZED_jfieldId;
		static IntPtr NORMAL_jfieldId;

		/// <summary>
		/// JNIEnv.FindClass fills this slot on the first class_ref read and reuses it afterwards,
		/// so the lookup of the class by name happens once rather than on every member access.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/iab/omid/library/prinevik/adsession/media/PlayerState", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the Java.Lang.Object base which Java class and
		/// managed type this binding corresponds to, pairing the JNI class reference with
		/// typeof(PlayerState).
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (PlayerState); }
		}

		/// <summary>
		/// Wraps an existing Java reference, and transfer decides whether the wrapper takes over
		/// that reference. The class is sealed and this constructor internal, so callers get
		/// instances from JNI results such as the constant getters, ValueOf and Values.
		/// </summary>
		internal PlayerState (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Method IDs for valueOf and values are filled lazily, in the same way as the field IDs
		/// above.
		/// </summary>
		static IntPtr id_valueOf_Ljava_lang_String_;
		static IntPtr id_values;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.iab.omid.library.prinevik.adsession.media']/class[@name='PlayerState']/field[@name='COLLAPSED']"
		[Register ("COLLAPSED")]
		public static global::Com.Iab.Omid.Library.Prinevik.Adsession.Media.PlayerState Collapsed {
			get {
				// Zero means the ID has not been looked up yet. The first read fetches it by name
				// and type signature, and later reads skip the lookup.
				if (COLLAPSED_jfieldId == IntPtr.Zero)
					COLLAPSED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "COLLAPSED", "Lcom/iab/omid/library/prinevik/adsession/media/PlayerState;");
				// GetStaticObjectField returns a new local reference on each read.
				// TransferLocalRef hands it to GetObject, which wraps it and releases it, so
				// repeated reads do not pile up local references.
				return global::Java.Lang.Object.GetObject<global::Com.Iab.Omid.Library.Prinevik.Adsession.Media.PlayerState> (JNIEnv.GetStaticObjectField (class_ref, COLLAPSED_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.iab.omid.library.prinevik.adsession.media']/class[@name='PlayerState']/field[@name='EXPANDED']"
		[Register ("EXPANDED")]
		public static global::Com.Iab.Omid.Library.Prinevik.Adsession.Media.PlayerState Expanded {
			get {
				if (EXPANDED_jfieldId == IntPtr.Zero)
					EXPANDED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "EXPANDED", "Lcom/iab/omid/library/prinevik/adsession/media/PlayerState;");
				return global::Java.Lang.Object.GetObject<global::Com.Iab.Omid.Library.Prinevik.Adsession.Media.PlayerState> (JNIEnv.GetStaticObjectField (class_ref, EXPANDED_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.iab.omid.library.prinevik.adsession.media']/class[@name='PlayerState']/field[@name='FULLSCREEN']"
		[Register ("FULLSCREEN")]
		public static global::Com.Iab.Omid.Library.Prinevik.Adsession.Media.PlayerState Fullscreen {
			get {
				// The signature string must match the Java field's declared type exactly, or
				// GetStaticFieldID fails instead of returning an ID.
				if (FULLSCREEN_jfieldId == IntPtr.Zero)
					FULLSCREEN_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FULLSCREEN", "Lcom/iab/omid/library/prinevik/adsession/media/PlayerState;");
				return global::Java.Lang.Object.GetObject<global::Com.Iab.Omid.Library.Prinevik.Adsession.Media.PlayerState> (JNIEnv.GetStaticObjectField (class_ref, FULLSCREEN_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.iab.omid.library.prinevik.adsession.media']/class[@name='PlayerState']/field[@name='MINIMIZED']"
		[Register ("MINIMIZED")]
		public static global::Com.Iab.Omid.Library.Prinevik.Adsession.Media.PlayerState Minimized {
			get {
				if (MINIMIZED_jfieldId == IntPtr.Zero)
					MINIMIZED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MINIMIZED", "Lcom/iab/omid/library/prinevik/adsession/media/PlayerState;");
				return global::Java.Lang.Object.GetObject<global::Com.Iab.Omid.Library.Prinevik.Adsession.Media.PlayerState> (JNIEnv.GetStaticObjectField (class_ref, MINIMIZED_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.iab.omid.library.prinevik.adsession.media']/class[@name='PlayerState']/field[@name='NORMAL']"
		[Register ("NORMAL")]
		public static global::Com.Iab.Omid.Library.Prinevik.Adsession.Media.PlayerState Normal {
			get {
				if (NORMAL_jfieldId == IntPtr.Zero)
					NORMAL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NORMAL", "Lcom/iab/omid/library/prinevik/adsession/media/PlayerState;");
				// Only the field ID is cached, never the resulting PlayerState, so each read of
				// Normal crosses JNI again.
				return global::Java.Lang.Object.GetObject<global::Com.Iab.Omid.Library.Prinevik.Adsession.Media.PlayerState> (JNIEnv.GetStaticObjectField (class_ref, NORMAL_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.iab.omid.library.prinevik.adsession.media']/class[@name='PlayerState']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/iab/omid/library/prinevik/adsession/media/PlayerState;", "")]
		public static unsafe global::Com.Iab.Omid.Library.Prinevik.Adsession.Media.PlayerState ValueOf (string p0)
		{
			// The first call resolves the static valueOf(String) method, and every later call
			// reuses the cached ID.
			if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
				id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/iab/omid/library/prinevik/adsession/media/PlayerState;");
			// The managed string is turned into a Java string local reference, which the finally
			// block must release whatever the call does.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// A one-slot argument buffer lives on the stack, valid only inside this method. It
				// holds the Java string handle in the form CallStaticObjectMethod expects.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				// The name must match a constant exactly. For example, "NORMAL" yields Normal,
				// while "normal" makes Java's Enum.valueOf throw IllegalArgumentException, which
				// surfaces here as a managed exception.
				var __rm = global::Java.Lang.Object.GetObject<global::Com.Iab.Omid.Library.Prinevik.Adsession.Media.PlayerState> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				return __rm;
			} finally {
				// This runs on success and on exception alike, so the string's local reference
				// never outlives the call.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.iab.omid.library.prinevik.adsession.media']/class[@name='PlayerState']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/iab/omid/library/prinevik/adsession/media/PlayerState;", "")]
		public static unsafe global::Com.Iab.Omid.Library.Prinevik.Adsession.Media.PlayerState[] Values ()
		{
			// The ID of the static values() method is looked up on the first call only.
			if (id_values == IntPtr.Zero)
				id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/iab/omid/library/prinevik/adsession/media/PlayerState;");
			// Java's values() returns a new array on each call. GetArray turns it into a managed
			// PlayerState[] in declaration order and takes over the array's local reference.
			return (global::Com.Iab.Omid.Library.Prinevik.Adsession.Media.PlayerState[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Iab.Omid.Library.Prinevik.Adsession.Media.PlayerState));
		}
	}
}
