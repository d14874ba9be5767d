/*
 * Binds a Java enum that lists reasons a view may overlap an ad without counting as an
 * obstruction, and exposes its constants as static C# properties. Each property shares one
 * pattern: resolve the Java class through class_ref, look up and cache the constant's field ID on
 * first read, then read the field and wrap the result. ValueOf turns a constant name into the
 * matching wrapper, and Values returns every constant as a managed array. Nothing besides cached
 * JNI handles and IDs is stored, so the members can be called in any order.
 */
using System;
using Android.Runtime;

namespace Com.Iab.Omid.Library.Prinevik.Adsession {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.iab.omid.library.prinevik.adsession']/class[@name='FriendlyObstructionPurpose']"
	[global::Android.Runtime.Register ("com/iab/omid/library/prinevik/adsession/FriendlyObstructionPurpose", DoNotGenerateAcw=true)]
	public sealed class FriendlyObstructionPurpose : global::Java.Lang.Enum {

		/// <summary>
		/// Starts at zero; the CloseAd getter stores the field ID here on its first read and reuses
		/// it afterwards.
		/// </summary>
		static IntPtr CLOSE_AD_jfieldId;

		[global::Android.Runtime.Register ("CLOSE_AD")]
		public static global::Com.Iab.Omid.Library.Prinevik.Adsession.FriendlyObstructionPurpose CloseAd {
			get {
				if (CLOSE_AD_jfieldId == IntPtr.Zero)
					CLOSE_AD_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CLOSE_AD", "Lcom/iab/omid/library/prinevik/adsession/FriendlyObstructionPurpose;");
				// Only the field ID is cached. For example, reading CloseAd twice calls
				// GetStaticFieldID once but GetStaticObjectField twice, and each read wraps the
				// Java object again.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CLOSE_AD_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Iab.Omid.Library.Prinevik.Adsession.FriendlyObstructionPurpose> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr NOT_VISIBLE_jfieldId;

		[global::Android.Runtime.Register ("NOT_VISIBLE")]
		public static global::Com.Iab.Omid.Library.Prinevik.Adsession.FriendlyObstructionPurpose NotVisible {
			get {
				if (NOT_VISIBLE_jfieldId == IntPtr.Zero)
					NOT_VISIBLE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NOT_VISIBLE", "Lcom/iab/omid/library/prinevik/adsession/FriendlyObstructionPurpose;");
				// Java enum constants are single objects, so every read of NotVisible reaches the
				// same Java instance.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, NOT_VISIBLE_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Iab.Omid.Library.Prinevik.Adsession.FriendlyObstructionPurpose> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr OTHER_jfieldId;

		[global::Android.Runtime.Register ("OTHER")]
		public static global::Com.Iab.Omid.Library.Prinevik.Adsession.FriendlyObstructionPurpose Other {
			get {
				// If two threads pass the zero check together, both look up the ID. They store the
				// same value, so the result does not change.
				if (OTHER_jfieldId == IntPtr.Zero)
					OTHER_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "OTHER", "Lcom/iab/omid/library/prinevik/adsession/FriendlyObstructionPurpose;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, OTHER_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Iab.Omid.Library.Prinevik.Adsession.FriendlyObstructionPurpose> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr VIDEO_CONTROLS_jfieldId;

		[global::Android.Runtime.Register ("VIDEO_CONTROLS")]
		public static global::Com.Iab.Omid.Library.Prinevik.Adsession.FriendlyObstructionPurpose VideoControls {
			get {
				if (VIDEO_CONTROLS_jfieldId == IntPtr.Zero)
					VIDEO_CONTROLS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "VIDEO_CONTROLS", "Lcom/iab/omid/library/prinevik/adsession/FriendlyObstructionPurpose;");
				// The descriptor passed above is the field's JNI type, so the Java field must be
				// of this enum type for the lookup to succeed.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, VIDEO_CONTROLS_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Iab.Omid.Library.Prinevik.Adsession.FriendlyObstructionPurpose> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// The class is searched by its JNI name with slashes. The handle saved in
				// java_class_handle serves every later call, including those from the four
				// property getters.
				return JNIEnv.FindClass ("com/iab/omid/library/prinevik/adsession/FriendlyObstructionPurpose", ref java_class_handle);
			}
		}

		/// <summary>
		/// Returns the Java class handle that the Java.Lang.Object base uses for this binding.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (FriendlyObstructionPurpose); }
		}

		/// <summary>
		/// Used when a Java reference to one of these constants is wrapped; transfer decides who
		/// releases that reference.
		/// </summary>
		internal FriendlyObstructionPurpose (IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) {
		}

		static IntPtr id_valueOf_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.iab.omid.library.prinevik.adsession']/class[@name='FriendlyObstructionPurpose']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/iab/omid/library/prinevik/adsession/FriendlyObstructionPurpose;", "")]
		public static unsafe global::Com.Iab.Omid.Library.Prinevik.Adsession.FriendlyObstructionPurpose ValueOf (string p0)
		{
			if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
				id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/iab/omid/library/prinevik/adsession/FriendlyObstructionPurpose;");
			// The name is copied into a new Java string. For example, ValueOf("OTHER") reaches the
			// same Java constant that Other returns. Java's valueOf matches names exactly, so
			// "other" throws instead.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				return global::Java.Lang.Object.GetObject<global::Com.Iab.Omid.Library.Prinevik.Adsession.FriendlyObstructionPurpose> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs whether or not the call throws, so the string's local reference is not left
				// behind in the current JNI frame.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static IntPtr id_values;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.iab.omid.library.prinevik.adsession']/class[@name='FriendlyObstructionPurpose']/method[@name='values' and count(parameter)=0]"
		[global::Android.Runtime.Register ("values", "()[Lcom/iab/omid/library/prinevik/adsession/FriendlyObstructionPurpose;", "")]
		public static global::Com.Iab.Omid.Library.Prinevik.Adsession.FriendlyObstructionPurpose[] Values ()
		{
			if (id_values == IntPtr.Zero)
				id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/iab/omid/library/prinevik/adsession/FriendlyObstructionPurpose;");
			// Java's values() returns a new array in declaration order; GetArray turns it into a
			// managed array of wrappers.
			return (global::Com.Iab.Omid.Library.Prinevik.Adsession.FriendlyObstructionPurpose[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Iab.Omid.Library.Prinevik.Adsession.FriendlyObstructionPurpose));
		}

	}
}
