/*
 * Exposes a Java enum to C# through JNI by wrapping its class, its static fields, one instance
 * method returning an int, and the standard valueOf and values methods. Every member first
 * resolves the Java class through class_ref. It then looks up a field or method ID on first use
 * and caches it in a static IntPtr. Finally it makes the JNI call and wraps the returned local
 * reference in a managed object that takes ownership of it. The cached IDs are shared by all
 * instances and stay valid as long as the Java class is loaded.
 */
using System;
using Android.Runtime;
using Com.Ixrevex.Sdk.Ads.Video.Vast;
using Java.Interop;

namespace Com.Ixrevex.Sdk.Ads.Video.Vast {
	[global::Android.Runtime.Register ("com/ixrevex/sdk/ads/video/vast/VASTErrorCodes", DoNotGenerateAcw=true)]
	public sealed partial class VASTErrorCodes : global::Java.Lang.Enum {
		/// <summary>
		/// Holds the JNI class reference once FindClass has resolved it; class_ref passes it by
		/// ref, so the name lookup runs only while this is still zero.
		/// </summary>
		internal new static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/ixrevex/sdk/ads/video/vast/VASTErrorCodes", ref java_class_handle); }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the Java.Lang.Object base which Java class and
		/// which managed type this binding level stands for.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (VASTErrorCodes); }
		}

		/// <summary>
		/// Each field ID starts at zero and is looked up on the first read of its property. Later
		/// reads reuse the cached ID but still fetch the field's current value from Java.
		/// </summary>
		static IntPtr b_jfieldId;
		[Register ("b")]
		public static global::Com.Ixrevex.Sdk.Ads.Video.Vast.VASTErrorCodes B {
			get {
				if (b_jfieldId == IntPtr.Zero)
					b_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "b", "Lcom/ixrevex/sdk/ads/video/vast/VASTErrorCodes;");
				// TransferLocalRef hands the local reference returned by GetStaticObjectField to
				// the returned wrapper, so this getter frees nothing itself.
				return global::Java.Lang.Object.GetObject<global::Com.Ixrevex.Sdk.Ads.Video.Vast.VASTErrorCodes> (JNIEnv.GetStaticObjectField (class_ref, b_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr c_jfieldId;
		[Register ("c")]
		public static global::Com.Ixrevex.Sdk.Ads.Video.Vast.VASTErrorCodes C {
			get {
				if (c_jfieldId == IntPtr.Zero)
					c_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "c", "Lcom/ixrevex/sdk/ads/video/vast/VASTErrorCodes;");
				return global::Java.Lang.Object.GetObject<global::Com.Ixrevex.Sdk.Ads.Video.Vast.VASTErrorCodes> (JNIEnv.GetStaticObjectField (class_ref, c_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr d_jfieldId;
		[Register ("d")]
		public static global::Com.Ixrevex.Sdk.Ads.Video.Vast.VASTErrorCodes D {
			get {
				if (d_jfieldId == IntPtr.Zero)
					d_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "d", "Lcom/ixrevex/sdk/ads/video/vast/VASTErrorCodes;");
				return global::Java.Lang.Object.GetObject<global::Com.Ixrevex.Sdk.Ads.Video.Vast.VASTErrorCodes> (JNIEnv.GetStaticObjectField (class_ref, d_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr e_jfieldId;
		[Register ("e")]
		public static global::Com.Ixrevex.Sdk.Ads.Video.Vast.VASTErrorCodes E {
			get {
				if (e_jfieldId == IntPtr.Zero)
					e_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "e", "Lcom/ixrevex/sdk/ads/video/vast/VASTErrorCodes;");
				return global::Java.Lang.Object.GetObject<global::Com.Ixrevex.Sdk.Ads.Video.Vast.VASTErrorCodes> (JNIEnv.GetStaticObjectField (class_ref, e_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr f_jfieldId;
		[Register ("f")]
		public static global::Com.Ixrevex.Sdk.Ads.Video.Vast.VASTErrorCodes F {
			get {
				if (f_jfieldId == IntPtr.Zero)
					f_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "f", "Lcom/ixrevex/sdk/ads/video/vast/VASTErrorCodes;");
				return global::Java.Lang.Object.GetObject<global::Com.Ixrevex.Sdk.Ads.Video.Vast.VASTErrorCodes> (JNIEnv.GetStaticObjectField (class_ref, f_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr g_jfieldId;
		[Register ("g")]
		public static global::Com.Ixrevex.Sdk.Ads.Video.Vast.VASTErrorCodes G {
			get {
				if (g_jfieldId == IntPtr.Zero)
					g_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "g", "Lcom/ixrevex/sdk/ads/video/vast/VASTErrorCodes;");
				return global::Java.Lang.Object.GetObject<global::Com.Ixrevex.Sdk.Ads.Video.Vast.VASTErrorCodes> (JNIEnv.GetStaticObjectField (class_ref, g_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr h_jfieldId;
		[Register ("h")]
		public static global::Com.Ixrevex.Sdk.Ads.Video.Vast.VASTErrorCodes H {
			get {
				if (h_jfieldId == IntPtr.Zero)
					h_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "h", "Lcom/ixrevex/sdk/ads/video/vast/VASTErrorCodes;");
				return global::Java.Lang.Object.GetObject<global::Com.Ixrevex.Sdk.Ads.Video.Vast.VASTErrorCodes> (JNIEnv.GetStaticObjectField (class_ref, h_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr i_jfieldId;
		[Register ("i")]
		public static global::Com.Ixrevex.Sdk.Ads.Video.Vast.VASTErrorCodes I {
			get {
				if (i_jfieldId == IntPtr.Zero)
					i_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "i", "Lcom/ixrevex/sdk/ads/video/vast/VASTErrorCodes;");
				return global::Java.Lang.Object.GetObject<global::Com.Ixrevex.Sdk.Ads.Video.Vast.VASTErrorCodes> (JNIEnv.GetStaticObjectField (class_ref, i_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr j_jfieldId;
		[Register ("j")]
		public static global::Com.Ixrevex.Sdk.Ads.Video.Vast.VASTErrorCodes J {
			get {
				if (j_jfieldId == IntPtr.Zero)
					j_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "j", "Lcom/ixrevex/sdk/ads/video/vast/VASTErrorCodes;");
				return global::Java.Lang.Object.GetObject<global::Com.Ixrevex.Sdk.Ads.Video.Vast.VASTErrorCodes> (JNIEnv.GetStaticObjectField (class_ref, j_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// K differs from the fields above: its signature begins with '[', so it holds an array of
		/// this enum rather than a single constant.
		/// </summary>
		static IntPtr k_jfieldId;
		[Register ("k")]
		public static global::System.Collections.Generic.IList<global::Com.Ixrevex.Sdk.Ads.Video.Vast.VASTErrorCodes> K {
			get {
				if (k_jfieldId == IntPtr.Zero)
					k_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "k", "[Lcom/ixrevex/sdk/ads/video/vast/VASTErrorCodes;");
				// FromJniHandle wraps the array reference as an IList and takes ownership of the
				// local reference.
				return global::Android.Runtime.JavaArray<global::Com.Ixrevex.Sdk.Ads.Video.Vast.VASTErrorCodes>.FromJniHandle (JNIEnv.GetStaticObjectField (class_ref, k_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Used when a Java object already exists, for example when GetObject wraps a reference
		/// returned from Java; transfer says whether this wrapper now owns that reference.
		/// </summary>
		internal VASTErrorCodes (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_III;
		[Register (".ctor", "(III)V", "")]
		public unsafe VASTErrorCodes (int p0, int p1, int p2)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java peer is already bound, so no second Java object is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			// All three arguments are primitives passed by value, so there are no local references
			// to free afterwards.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			// A managed subclass needs a Java object of its own registered Java type, so creation
			// goes by the runtime type and the signature instead of this class's cached
			// constructor ID.
			if (GetType () != typeof (VASTErrorCodes)) {
				SetHandle (
				    JNIEnv.StartCreateInstance (GetType (), "(III)V", __args),
				    JniHandleOwnership.TransferLocalRef);
				// Creation is split into two steps so that SetHandle binds the managed peer to the
				// allocated object before FinishCreateInstance runs the Java constructor.
				JNIEnv.FinishCreateInstance (Handle, "(III)V", __args);
				return;
			}

			if (id_ctor_III == IntPtr.Zero)
				id_ctor_III = JNIEnv.GetMethodID (class_ref, "<init>", "(III)V");
			SetHandle (
			    JNIEnv.StartCreateInstance (class_ref, id_ctor_III, __args),
			    JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_III, __args);
		}

		static IntPtr id_a;
		[Register ("a", "()I", "")]
		public int A ()
		{
			if (id_a == IntPtr.Zero)
				id_a = JNIEnv.GetMethodID (class_ref, "a", "()I");

            // Calls the Java instance method a on this object's handle and returns its int result
            // unchanged.
            return JNIEnv.CallIntMethod(Handle, id_a);
        }

		static IntPtr id_valueOf_Ljava_lang_String_;
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/ixrevex/sdk/ads/video/vast/VASTErrorCodes;", "")]
		public static unsafe global::Com.Ixrevex.Sdk.Ads.Video.Vast.VASTErrorCodes ValueOf (string p0)
		{
			if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
				id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/ixrevex/sdk/ads/video/vast/VASTErrorCodes;");
			// The Java string is a local reference created here, so the finally block deletes it
			// whether valueOf returns or throws. Java's enum valueOf throws for a name that
			// matches no constant.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				var __rm = global::Java.Lang.Object.GetObject<global::Com.Ixrevex.Sdk.Ads.Video.Vast.VASTErrorCodes> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static IntPtr id_values;
		[Register ("values", "()[Lcom/ixrevex/sdk/ads/video/vast/VASTErrorCodes;", "")]
		public static unsafe global::Com.Ixrevex.Sdk.Ads.Video.Vast.VASTErrorCodes[] Values ()
		{
			if (id_values == IntPtr.Zero)
				id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/ixrevex/sdk/ads/video/vast/VASTErrorCodes;");
			// Java's values() builds a new array on every call. GetArray turns it into a managed
			// array with one wrapper per constant, in declaration order, and takes ownership of
			// the array reference.
			return (global::Com.Ixrevex.Sdk.Ads.Video.Vast.VASTErrorCodes[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Ixrevex.Sdk.Ads.Video.Vast.VASTErrorCodes));
		}

	}
}
