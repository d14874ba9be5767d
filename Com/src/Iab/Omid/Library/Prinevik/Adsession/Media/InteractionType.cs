/*
 * Exposes a Java enum with two constants, CLICK and INVITATION_ACCEPTED, to managed code. Each
 * member resolves the Java class through class_ref, looks up a JNI field or method ID once and
 * keeps it in a static IntPtr, then wraps what Java returns in a managed object. The constructor
 * only adopts an existing Java reference, so values are obtained through the two properties,
 * ValueOf or Values.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Com.Iab.Omid.Library.Prinevik.Adsession.Media {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.iab.omid.library.prinevik.adsession.media']/enum-class[@managedName='InteractionType']"
	[global::Android.Runtime.Register ("com/iab/omid/library/prinevik/adsession/media/InteractionType", DoNotGenerateAcw=true)]
	public sealed class InteractionType : global::Java.Lang.Enum {
		/// <summary>
		/// Cached JNI field IDs, one per constant. IntPtr.Zero means the lookup has not run yet,
		/// and each getter fills its own field the first time it is read.
		/// </summary>
		static IntPtr CLICK_jfieldId;
		static IntPtr INVITATION_ACCEPTED_jfieldId;
		/// <summary>
		/// Handle to the Java class, filled by JNIEnv.FindClass on the first read of class_ref and
		/// reused afterward. The new modifier hides the base class member of the same name.
		/// </summary>
		internal static new IntPtr java_class_handle;

		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/iab/omid/library/prinevik/adsession/media/InteractionType", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the Java.Lang.Object base which Java class and
		/// which managed type this wrapper binds to.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (InteractionType); }
		}

		[Register ("CLICK")]
		public static global::Com.Iab.Omid.Library.Prinevik.Adsession.Media.InteractionType Click {
			get {
				if (CLICK_jfieldId == IntPtr.Zero)
					CLICK_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CLICK", "Lcom/iab/omid/library/prinevik/adsession/media/InteractionType;");
				// TransferLocalRef hands the local reference from GetStaticObjectField to the
				// returned wrapper, which then owns it and releases it. Only the field ID is
				// cached, so every read fetches the constant from Java again.
				return global::Java.Lang.Object.GetObject<global::Com.Iab.Omid.Library.Prinevik.Adsession.Media.InteractionType> (JNIEnv.GetStaticObjectField (class_ref, CLICK_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("INVITATION_ACCEPTED")]
		public static global::Com.Iab.Omid.Library.Prinevik.Adsession.Media.InteractionType InvitationAccepted {
			get {
				if (INVITATION_ACCEPTED_jfieldId == IntPtr.Zero)
					INVITATION_ACCEPTED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "INVITATION_ACCEPTED", "Lcom/iab/omid/library/prinevik/adsession/media/InteractionType;");
				return global::Java.Lang.Object.GetObject<global::Com.Iab.Omid.Library.Prinevik.Adsession.Media.InteractionType> (JNIEnv.GetStaticObjectField (class_ref, INVITATION_ACCEPTED_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Used when an existing Java reference is turned into a managed wrapper. transfer says
		/// whether the wrapper takes ownership of javaReference.
		/// </summary>
		internal InteractionType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_valueOf_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.iab.omid.library.prinevik.adsession.media']/enum-class[@managedName='InteractionType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/iab/omid/library/prinevik/adsession/media/InteractionType;", "")]
		public static unsafe global::Com.Iab.Omid.Library.Prinevik.Adsession.Media.InteractionType ValueOf (string p0)
		{
			if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
				id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/iab/omid/library/prinevik/adsession/media/InteractionType;");
			// The managed string becomes a Java string local reference. The finally block deletes
			// it even when valueOf throws, for instance when Java rejects a name that matches no
			// constant, so the reference is not left behind.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				return global::Java.Lang.Object.GetObject<global::Com.Iab.Omid.Library.Prinevik.Adsession.Media.InteractionType> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static IntPtr id_values;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.iab.omid.library.prinevik.adsession.media']/enum-class[@managedName='InteractionType']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/iab/omid/library/prinevik/adsession/media/InteractionType;", "")]
		public static global::Com.Iab.Omid.Library.Prinevik.Adsession.Media.InteractionType[] Values ()
		{
			if (id_values == IntPtr.Zero)
				id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/iab/omid/library/prinevik/adsession/media/InteractionType;");
			// Java returns an array of all constants. GetArray copies it into a new managed array
			// and takes over the returned local reference, so changing the result does not affect
			// the Java enum.
			return (global::Com.Iab.Omid.Library.Prinevik.Adsession.Media.InteractionType[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Iab.Omid.Library.Prinevik.Adsession.Media.InteractionType));
		}

	}
}
