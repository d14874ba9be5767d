/*
 * Wraps a Java class that has two static methods named a, plus its nested Java enum
 * VideoEligibility, and calls them over JNI. One overload of A takes a Context and returns a
 * VideoEligibility constant. The other takes a Context, a URL and a string and returns a string.
 * Each call caches its method ID on first use and packs its arguments into a stack array of
 * JValue. After the call it frees the local references it created and keeps managed arguments
 * alive until Java has returned.
 */
using System;
using Android.Runtime;
using Com.Ixrevex.Sdk.Ads.Video;
using Java.Interop;

namespace Com.Ixrevex.Sdk.Ads.Video {
	[global::Android.Runtime.Register ("com/ixrevex/sdk/ads/video/VideoUtil", DoNotGenerateAcw=true)]
	public sealed partial class VideoUtil : global::Java.Lang.Object {
		/// <summary>
		/// This handle belongs to VideoUtil only; the nested enum caches its own class handle
		/// separately.
		/// </summary>
		internal new static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/ixrevex/sdk/ads/video/VideoUtil", ref java_class_handle); }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (VideoUtil); }
		}

		/// <summary>
		/// Wraps an existing Java VideoUtil reference; transfer decides whether the wrapper takes
		/// ownership of that reference.
		/// </summary>
		internal VideoUtil (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_a_Landroid_content_Context_;
		[Register ("a", "(Landroid/content/Context;)Lcom/ixrevex/sdk/ads/video/VideoUtil$VideoEligibility;", "")]
		public static unsafe global::Com.Ixrevex.Sdk.Ads.Video.VideoUtil.VideoEligibility A (global::Android.Content.Context p0)
		{
			if (id_a_Landroid_content_Context_ == IntPtr.Zero)
				id_a_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "a", "(Landroid/content/Context;)Lcom/ixrevex/sdk/ads/video/VideoUtil$VideoEligibility;");
			// A JValue keeps only the raw handle of p0. GC.KeepAlive below therefore keeps the
			// managed Context wrapper reachable until the Java call has finished; without it the
			// wrapper could be collected in the middle of the call.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			var __rm = global::Java.Lang.Object.GetObject<global::Com.Ixrevex.Sdk.Ads.Video.VideoUtil.VideoEligibility> (JNIEnv.CallStaticObjectMethod  (class_ref, id_a_Landroid_content_Context_, __args), JniHandleOwnership.TransferLocalRef);
			GC.KeepAlive (p0);
			return __rm;
		}

		static IntPtr id_a_Landroid_content_Context_Ljava_net_URL_Ljava_lang_String_;
		[Register ("a", "(Landroid/content/Context;Ljava/net/URL;Ljava/lang/String;)Ljava/lang/String;", "")]
		public static unsafe string A (global::Android.Content.Context p0, global::Java.Net.URL p1, string p2)
		{
			if (id_a_Landroid_content_Context_Ljava_net_URL_Ljava_lang_String_ == IntPtr.Zero)
				id_a_Landroid_content_Context_Ljava_net_URL_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "a", "(Landroid/content/Context;Ljava/net/URL;Ljava/lang/String;)Ljava/lang/String;");
			// Only p2 needs a new Java string, since p0 and p1 already carry handles. native_p2 is
			// deleted in the finally block even if the Java call throws.
			IntPtr native_p2 = JNIEnv.NewString (p2);
			string __rm;
			try {
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (native_p2);
				// GetString converts the returned Java string to a managed string and, through
				// TransferLocalRef, frees the local reference.
				__rm = JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_a_Landroid_content_Context_Ljava_net_URL_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p2);
			}
			// These KeepAlive calls come after the finally block, so both wrappers stay reachable
			// through the whole JNI call.
			GC.KeepAlive (p0);
			GC.KeepAlive (p1);
			return __rm;
		}

		[global::Android.Runtime.Register ("com/ixrevex/sdk/ads/video/VideoUtil$VideoEligibility", DoNotGenerateAcw=true)]
		public sealed partial class VideoEligibility : global::Java.Lang.Enum {
			internal new static IntPtr java_class_handle;
			/// <summary>
			/// Declared new so this nested type resolves its own Java class,
			/// VideoUtil$VideoEligibility, instead of VideoUtil. Every field and method ID lookup
			/// in VideoEligibility goes through it.
			/// </summary>
			internal new static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/ixrevex/sdk/ads/video/VideoUtil$VideoEligibility", ref java_class_handle); }
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (VideoEligibility); }
			}

			/// <summary>
			/// The same lazy caching as above: each field ID is found once, but every read fetches
			/// the field's current value.
			/// </summary>
			static IntPtr b_jfieldId;
			[Register ("b")]
			public static global::Com.Ixrevex.Sdk.Ads.Video.VideoUtil.VideoEligibility B {
				get {
					if (b_jfieldId == IntPtr.Zero)
						b_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "b", "Lcom/ixrevex/sdk/ads/video/VideoUtil$VideoEligibility;");
					return global::Java.Lang.Object.GetObject<global::Com.Ixrevex.Sdk.Ads.Video.VideoUtil.VideoEligibility> (JNIEnv.GetStaticObjectField (class_ref, b_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			static IntPtr c_jfieldId;
			[Register ("c")]
			public static global::Com.Ixrevex.Sdk.Ads.Video.VideoUtil.VideoEligibility C {
				get {
					if (c_jfieldId == IntPtr.Zero)
						c_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "c", "Lcom/ixrevex/sdk/ads/video/VideoUtil$VideoEligibility;");
					return global::Java.Lang.Object.GetObject<global::Com.Ixrevex.Sdk.Ads.Video.VideoUtil.VideoEligibility> (JNIEnv.GetStaticObjectField (class_ref, c_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			static IntPtr d_jfieldId;
			[Register ("d")]
			public static global::Com.Ixrevex.Sdk.Ads.Video.VideoUtil.VideoEligibility D {
				get {
					if (d_jfieldId == IntPtr.Zero)
						d_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "d", "Lcom/ixrevex/sdk/ads/video/VideoUtil$VideoEligibility;");
					return global::Java.Lang.Object.GetObject<global::Com.Ixrevex.Sdk.Ads.Video.VideoUtil.VideoEligibility> (JNIEnv.GetStaticObjectField (class_ref, d_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			static IntPtr e_jfieldId;
			[Register ("e")]
			public static global::System.Collections.Generic.IList<global::Com.Ixrevex.Sdk.Ads.Video.VideoUtil.VideoEligibility> E {
				get {
					if (e_jfieldId == IntPtr.Zero)
						e_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "e", "[Lcom/ixrevex/sdk/ads/video/VideoUtil$VideoEligibility;");
					return global::Android.Runtime.JavaArray<global::Com.Ixrevex.Sdk.Ads.Video.VideoUtil.VideoEligibility>.FromJniHandle (JNIEnv.GetStaticObjectField (class_ref, e_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			internal VideoEligibility (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			static IntPtr id_ctor_Ljava_lang_String_ILjava_lang_String_;
			[Register (".ctor", "(Ljava/lang/String;ILjava/lang/String;)V", "")]
			public unsafe VideoEligibility (string p0, int p1, string p2)
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// If a Java peer is already bound, nothing is created and no strings are
				// allocated.
				if (Handle != IntPtr.Zero)
					return;

				// Both strings are converted before the try block, so the finally block deletes
				// both local references on every exit, including the early return taken for
				// subclasses.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				IntPtr native_p2 = JNIEnv.NewString (p2);
				try {
					JValue* __args = stackalloc JValue [3];
					__args [0] = new JValue (native_p0);
					__args [1] = new JValue (p1);
					__args [2] = new JValue (native_p2);
					// For a managed subclass, the Java object is created by runtime type and
					// signature rather than with this class's cached constructor ID.
					if (GetType () != typeof (VideoEligibility)) {
						SetHandle (
						    JNIEnv.StartCreateInstance (GetType (), "(Ljava/lang/String;ILjava/lang/String;)V", __args),
						    JniHandleOwnership.TransferLocalRef);
						JNIEnv.FinishCreateInstance (Handle, "(Ljava/lang/String;ILjava/lang/String;)V", __args);
						return;
					}

					if (id_ctor_Ljava_lang_String_ILjava_lang_String_ == IntPtr.Zero)
						id_ctor_Ljava_lang_String_ILjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/String;ILjava/lang/String;)V");
					SetHandle (
					    JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_lang_String_ILjava_lang_String_, __args),
					    JniHandleOwnership.TransferLocalRef);
					// Runs the Java constructor only after SetHandle has bound the allocated
					// object to this managed peer.
					JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_lang_String_ILjava_lang_String_, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
					JNIEnv.DeleteLocalRef (native_p2);
				}
			}

			static IntPtr id_a;
			[Register ("a", "()Ljava/lang/String;", "")]
			public unsafe string A ()
			{
				if (id_a == IntPtr.Zero)
					id_a = JNIEnv.GetMethodID (class_ref, "a", "()Ljava/lang/String;");
				// Calls the Java instance method a and converts its string result, taking
				// ownership of the returned local reference.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_a), JniHandleOwnership.TransferLocalRef);
			}

			static IntPtr id_valueOf_Ljava_lang_String_;
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/ixrevex/sdk/ads/video/VideoUtil$VideoEligibility;", "")]
			public static unsafe global::Com.Ixrevex.Sdk.Ads.Video.VideoUtil.VideoEligibility ValueOf (string p0)
			{
				if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
					id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/ixrevex/sdk/ads/video/VideoUtil$VideoEligibility;");
				// The name string is deleted in the finally block whether valueOf returns a
				// constant or throws for an unknown name.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_p0);
					var __rm = global::Java.Lang.Object.GetObject<global::Com.Ixrevex.Sdk.Ads.Video.VideoUtil.VideoEligibility> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
					return __rm;
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			static IntPtr id_values;
			[Register ("values", "()[Lcom/ixrevex/sdk/ads/video/VideoUtil$VideoEligibility;", "")]
			public static unsafe global::Com.Ixrevex.Sdk.Ads.Video.VideoUtil.VideoEligibility[] Values ()
			{
				if (id_values == IntPtr.Zero)
					id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/ixrevex/sdk/ads/video/VideoUtil$VideoEligibility;");
				// Each call gets a new Java array from values() and converts it into a managed
				// array of wrappers in declaration order.
				return (global::Com.Ixrevex.Sdk.Ads.Video.VideoUtil.VideoEligibility[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Ixrevex.Sdk.Ads.Video.VideoUtil.VideoEligibility));
			}

		}
	}
}
