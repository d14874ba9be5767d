/*
 * Exposes a Java enum class, found by its JNI name, to C#. Managed code can read its constants,
 * list them, look one up by name and call its int-returning method a. Every member follows one
 * pattern: the class handle from class_ref is resolved once and cached, then a JNI field or method
 * id is looked up on first use and kept in a static field. Java results arrive as local references
 * that go to GetObject, GetArray or JavaArray with TransferLocalRef, so the wrapper takes them
 * over and releases them.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using Android.Runtime;

namespace Com.Ixrevex.Sdk.Adsbase.Adlisteners {
	/// <summary>
	/// DoNotGenerateAcw=true tells the Android build not to emit a Java callable wrapper for this
	/// type, because the Java class it binds already exists.
	/// </summary>
	[global::Android.Runtime.Register ("com/ixrevex/sdk/adsbase/adlisteners/NotDisplayedReason", DoNotGenerateAcw=true)]
	public sealed class NotDisplayedReason : global::Java.Lang.Enum {

		/// <summary>
		/// Cached class reference, filled by the first read of class_ref and shared by every member
		/// below.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// FindClass takes the cache by ref, so the lookup by name runs only while
				// java_class_handle is still IntPtr.Zero; later reads return the stored handle.
				return JNIEnv.FindClass ("com/ixrevex/sdk/adsbase/adlisteners/NotDisplayedReason", ref java_class_handle);
			}
		}

		/// <summary>
		/// Reported to the Java.Lang.Object base together with ThresholdType, so the runtime knows
		/// which Java class and managed type this binding corresponds to.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (NotDisplayedReason); }
		}

		/// <summary>
		/// Wraps an existing Java reference, as GetObject does for the static accessors below;
		/// transfer says whether this wrapper takes ownership of that reference.
		/// </summary>
		internal NotDisplayedReason (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Constructor method id, looked up on the first construction and reused afterwards.
		/// </summary>
		static IntPtr id_ctor_III;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.ixrevex.sdk.adsbase.adlisteners']/class[@name='NotDisplayedReason']/constructor[@name='NotDisplayedReason' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register (".ctor", "(III)V", "")]
		public unsafe NotDisplayedReason (int p0, int p1, int p2) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java peer is already attached, the constructor stops here so that peer is not
			// replaced by a second Java object.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(III)V";
			try {
				// The three ints are placed in the order of the (III)V signature: p0 first, p2
				// last.
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);

				// For a runtime type other than this one, the Java object is created by signature
				// against that type's own Java class instead of class_ref.
				if (GetType () != typeof (NotDisplayedReason)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), __id, __args),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, __id, __args);
					return;
				}

				// Caching the id means GetMethodID runs once per process rather than on every
				// construction.
				if (id_ctor_III == IntPtr.Zero)
					id_ctor_III = JNIEnv.GetMethodID (class_ref, "<init>", "(III)V");
				// The handle is set between StartCreateInstance, which allocates the Java object,
				// and FinishCreateInstance, which runs its constructor, so the managed peer is
				// bound before Java constructor code runs.
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_III, __args),
						JniHandleOwnership.TransferLocalRef);
				// Runs the Java (III)V constructor on the object just allocated, using the same
				// arguments.
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_III, __args);
			} finally {
			}
		}

		/// <summary>
		/// Field id for Java static field b, resolved lazily by the getter.
		/// </summary>
		static IntPtr b_jfieldId;
		[Register ("b")]
		public static global::Com.Ixrevex.Sdk.Adsbase.Adlisteners.NotDisplayedReason B {
			get {
				try {
					// The id stays IntPtr.Zero until the first read, after which the lookup is
					// skipped.
					if (b_jfieldId == IntPtr.Zero)
						b_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "b", "Lcom/ixrevex/sdk/adsbase/adlisteners/NotDisplayedReason;");
					// GetStaticObjectField returns a local reference; TransferLocalRef hands it to
					// GetObject, which wraps it as a NotDisplayedReason and releases the local
					// reference.
					return Com.Ixrevex.Sdk.Adsbase.Adlisteners.NotDisplayedReason.GetObject<Com.Ixrevex.Sdk.Adsbase.Adlisteners.NotDisplayedReason> (JNIEnv.GetStaticObjectField (class_ref, b_jfieldId), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Reads Java static field c using the same lazy id lookup and local-reference handoff as
		/// B.
		/// </summary>
		static IntPtr c_jfieldId;
		[Register ("c")]
		public static global::Com.Ixrevex.Sdk.Adsbase.Adlisteners.NotDisplayedReason C {
			get {
				try {
					if (c_jfieldId == IntPtr.Zero)
						c_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "c", "Lcom/ixrevex/sdk/adsbase/adlisteners/NotDisplayedReason;");
					return Com.Ixrevex.Sdk.Adsbase.Adlisteners.NotDisplayedReason.GetObject<Com.Ixrevex.Sdk.Adsbase.Adlisteners.NotDisplayedReason> (JNIEnv.GetStaticObjectField (class_ref, c_jfieldId), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Same pattern as B, for Java static field d.
		/// </summary>
		static IntPtr d_jfieldId;
		[Register ("d")]
		public static global::Com.Ixrevex.Sdk.Adsbase.Adlisteners.NotDisplayedReason D {
			get {
				try {
					if (d_jfieldId == IntPtr.Zero)
						d_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "d", "Lcom/ixrevex/sdk/adsbase/adlisteners/NotDisplayedReason;");
					return Com.Ixrevex.Sdk.Adsbase.Adlisteners.NotDisplayedReason.GetObject<Com.Ixrevex.Sdk.Adsbase.Adlisteners.NotDisplayedReason> (JNIEnv.GetStaticObjectField (class_ref, d_jfieldId), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Same pattern as B, for Java static field e.
		/// </summary>
		static IntPtr e_jfieldId;
		[Register ("e")]
		public static global::Com.Ixrevex.Sdk.Adsbase.Adlisteners.NotDisplayedReason E {
			get {
				try {
					if (e_jfieldId == IntPtr.Zero)
						e_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "e", "Lcom/ixrevex/sdk/adsbase/adlisteners/NotDisplayedReason;");
					return Com.Ixrevex.Sdk.Adsbase.Adlisteners.NotDisplayedReason.GetObject<Com.Ixrevex.Sdk.Adsbase.Adlisteners.NotDisplayedReason> (JNIEnv.GetStaticObjectField (class_ref, e_jfieldId), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Same pattern as B, for Java static field f.
		/// </summary>
		static IntPtr f_jfieldId;
		[Register ("f")]
		public static global::Com.Ixrevex.Sdk.Adsbase.Adlisteners.NotDisplayedReason F {
			get {
				try {
					if (f_jfieldId == IntPtr.Zero)
						f_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "f", "Lcom/ixrevex/sdk/adsbase/adlisteners/NotDisplayedReason;");
					return Com.Ixrevex.Sdk.Adsbase.Adlisteners.NotDisplayedReason.GetObject<Com.Ixrevex.Sdk.Adsbase.Adlisteners.NotDisplayedReason> (JNIEnv.GetStaticObjectField (class_ref, f_jfieldId), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Same pattern as B, for Java static field g.
		/// </summary>
		static IntPtr g_jfieldId;
		[Register ("g")]
		public static global::Com.Ixrevex.Sdk.Adsbase.Adlisteners.NotDisplayedReason G {
			get {
				try {
					if (g_jfieldId == IntPtr.Zero)
						g_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "g", "Lcom/ixrevex/sdk/adsbase/adlisteners/NotDisplayedReason;");
					return Com.Ixrevex.Sdk.Adsbase.Adlisteners.NotDisplayedReason.GetObject<Com.Ixrevex.Sdk.Adsbase.Adlisteners.NotDisplayedReason> (JNIEnv.GetStaticObjectField (class_ref, g_jfieldId), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Same pattern as B, for Java static field h.
		/// </summary>
		static IntPtr h_jfieldId;
		[Register ("h")]
		public static global::Com.Ixrevex.Sdk.Adsbase.Adlisteners.NotDisplayedReason H {
			get {
				try {
					if (h_jfieldId == IntPtr.Zero)
						h_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "h", "Lcom/ixrevex/sdk/adsbase/adlisteners/NotDisplayedReason;");
					return Com.Ixrevex.Sdk.Adsbase.Adlisteners.NotDisplayedReason.GetObject<Com.Ixrevex.Sdk.Adsbase.Adlisteners.NotDisplayedReason> (JNIEnv.GetStaticObjectField (class_ref, h_jfieldId), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Same pattern as B, for Java static field i.
		/// </summary>
		static IntPtr i_jfieldId;
		[Register ("i")]
		public static global::Com.Ixrevex.Sdk.Adsbase.Adlisteners.NotDisplayedReason I {
			get {
				try {
					if (i_jfieldId == IntPtr.Zero)
						i_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "i", "Lcom/ixrevex/sdk/adsbase/adlisteners/NotDisplayedReason;");
					return Com.Ixrevex.Sdk.Adsbase.Adlisteners.NotDisplayedReason.GetObject<Com.Ixrevex.Sdk.Adsbase.Adlisteners.NotDisplayedReason> (JNIEnv.GetStaticObjectField (class_ref, i_jfieldId), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Same pattern as B, for Java static field j.
		/// </summary>
		static IntPtr j_jfieldId;
		[Register ("j")]
		public static global::Com.Ixrevex.Sdk.Adsbase.Adlisteners.NotDisplayedReason J {
			get {
				try {
					if (j_jfieldId == IntPtr.Zero)
						j_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "j", "Lcom/ixrevex/sdk/adsbase/adlisteners/NotDisplayedReason;");
					return Com.Ixrevex.Sdk.Adsbase.Adlisteners.NotDisplayedReason.GetObject<Com.Ixrevex.Sdk.Adsbase.Adlisteners.NotDisplayedReason> (JNIEnv.GetStaticObjectField (class_ref, j_jfieldId), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Same pattern as B, for Java static field k.
		/// </summary>
		static IntPtr k_jfieldId;
		[Register ("k")]
		public static global::Com.Ixrevex.Sdk.Adsbase.Adlisteners.NotDisplayedReason K {
			get {
				try {
					if (k_jfieldId == IntPtr.Zero)
						k_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "k", "Lcom/ixrevex/sdk/adsbase/adlisteners/NotDisplayedReason;");
					return Com.Ixrevex.Sdk.Adsbase.Adlisteners.NotDisplayedReason.GetObject<Com.Ixrevex.Sdk.Adsbase.Adlisteners.NotDisplayedReason> (JNIEnv.GetStaticObjectField (class_ref, k_jfieldId), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Same pattern as B, for Java static field l.
		/// </summary>
		static IntPtr l_jfieldId;
		[Register ("l")]
		public static global::Com.Ixrevex.Sdk.Adsbase.Adlisteners.NotDisplayedReason L {
			get {
				try {
					if (l_jfieldId == IntPtr.Zero)
						l_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "l", "Lcom/ixrevex/sdk/adsbase/adlisteners/NotDisplayedReason;");
					return Com.Ixrevex.Sdk.Adsbase.Adlisteners.NotDisplayedReason.GetObject<Com.Ixrevex.Sdk.Adsbase.Adlisteners.NotDisplayedReason> (JNIEnv.GetStaticObjectField (class_ref, l_jfieldId), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Same pattern as B, for Java static field m.
		/// </summary>
		static IntPtr m_jfieldId;
		[Register ("m")]
		public static global::Com.Ixrevex.Sdk.Adsbase.Adlisteners.NotDisplayedReason M {
			get {
				try {
					if (m_jfieldId == IntPtr.Zero)
						m_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "m", "Lcom/ixrevex/sdk/adsbase/adlisteners/NotDisplayedReason;");
					return Com.Ixrevex.Sdk.Adsbase.Adlisteners.NotDisplayedReason.GetObject<Com.Ixrevex.Sdk.Adsbase.Adlisteners.NotDisplayedReason> (JNIEnv.GetStaticObjectField (class_ref, m_jfieldId), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Same pattern as B, for Java static field n.
		/// </summary>
		static IntPtr n_jfieldId;
		[Register ("n")]
		public static global::Com.Ixrevex.Sdk.Adsbase.Adlisteners.NotDisplayedReason N {
			get {
				try {
					if (n_jfieldId == IntPtr.Zero)
						n_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "n", "Lcom/ixrevex/sdk/adsbase/adlisteners/NotDisplayedReason;");
					return Com.Ixrevex.Sdk.Adsbase.Adlisteners.NotDisplayedReason.GetObject<Com.Ixrevex.Sdk.Adsbase.Adlisteners.NotDisplayedReason> (JNIEnv.GetStaticObjectField (class_ref, n_jfieldId), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Same pattern as B, for Java static field o.
		/// </summary>
		static IntPtr o_jfieldId;
		[Register ("o")]
		public static global::Com.Ixrevex.Sdk.Adsbase.Adlisteners.NotDisplayedReason O {
			get {
				try {
					if (o_jfieldId == IntPtr.Zero)
						o_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "o", "Lcom/ixrevex/sdk/adsbase/adlisteners/NotDisplayedReason;");
					return Com.Ixrevex.Sdk.Adsbase.Adlisteners.NotDisplayedReason.GetObject<Com.Ixrevex.Sdk.Adsbase.Adlisteners.NotDisplayedReason> (JNIEnv.GetStaticObjectField (class_ref, o_jfieldId), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Same pattern as B, for Java static field p.
		/// </summary>
		static IntPtr p_jfieldId;
		[Register ("p")]
		public static global::Com.Ixrevex.Sdk.Adsbase.Adlisteners.NotDisplayedReason P {
			get {
				try {
					if (p_jfieldId == IntPtr.Zero)
						p_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "p", "Lcom/ixrevex/sdk/adsbase/adlisteners/NotDisplayedReason;");
					return Com.Ixrevex.Sdk.Adsbase.Adlisteners.NotDisplayedReason.GetObject<Com.Ixrevex.Sdk.Adsbase.Adlisteners.NotDisplayedReason> (JNIEnv.GetStaticObjectField (class_ref, p_jfieldId), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Same pattern as B, for Java static field q.
		/// </summary>
		static IntPtr q_jfieldId;
		[Register ("q")]
		public static global::Com.Ixrevex.Sdk.Adsbase.Adlisteners.NotDisplayedReason Q {
			get {
				try {
					if (q_jfieldId == IntPtr.Zero)
						q_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "q", "Lcom/ixrevex/sdk/adsbase/adlisteners/NotDisplayedReason;");
					return Com.Ixrevex.Sdk.Adsbase.Adlisteners.NotDisplayedReason.GetObject<Com.Ixrevex.Sdk.Adsbase.Adlisteners.NotDisplayedReason> (JNIEnv.GetStaticObjectField (class_ref, q_jfieldId), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Same pattern as B, for Java static field r, the last of the seventeen constant accessors
		/// B through R.
		/// </summary>
		static IntPtr r_jfieldId;
		[Register ("r")]
		public static global::Com.Ixrevex.Sdk.Adsbase.Adlisteners.NotDisplayedReason R {
			get {
				try {
					if (r_jfieldId == IntPtr.Zero)
						r_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "r", "Lcom/ixrevex/sdk/adsbase/adlisteners/NotDisplayedReason;");
					return Com.Ixrevex.Sdk.Adsbase.Adlisteners.NotDisplayedReason.GetObject<Com.Ixrevex.Sdk.Adsbase.Adlisteners.NotDisplayedReason> (JNIEnv.GetStaticObjectField (class_ref, r_jfieldId), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Method id for the Java instance method a with signature ()I, cached after the first
		/// call.
		/// </summary>
		static IntPtr id_a;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixrevex.sdk.adsbase.adlisteners']/class[@name='NotDisplayedReason']/method[@name='a' and count(parameter)=0]"
		[Register ("a", "()I", "")]
		public int A ()
		{
			// The id is looked up on class_ref, not on the object's runtime class, so every
			// instance shares one cached id.
			if (id_a == IntPtr.Zero)
				id_a = JNIEnv.GetMethodID (class_ref, "a", "()I");
			try {
				// Invokes a on this object's own Java handle and returns the Java int unchanged.
				return JNIEnv.CallIntMethod (Handle, id_a);
			} finally {
			}
		}

		/// <summary>
		/// Method id for the static valueOf(String), cached after the first call.
		/// </summary>
		static IntPtr id_valueOf_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixrevex.sdk.adsbase.adlisteners']/class[@name='NotDisplayedReason']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/ixrevex/sdk/adsbase/adlisteners/NotDisplayedReason;", "")]
		public static unsafe global::Com.Ixrevex.Sdk.Adsbase.Adlisteners.NotDisplayedReason ValueOf (string? p0)
		{
			if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
				id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/ixrevex/sdk/adsbase/adlisteners/NotDisplayedReason;");
			// The managed string is copied into a new Java string, whose local reference must be
			// freed after the call.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				var __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				return global::Com.Ixrevex.Sdk.Adsbase.Adlisteners.NotDisplayedReason.GetObject<global::Com.Ixrevex.Sdk.Adsbase.Adlisteners.NotDisplayedReason> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				// Deleting the local reference in finally frees it even when the Java call throws.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Method id for the static values() method, cached after the first call.
		/// </summary>
		static IntPtr id_values;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixrevex.sdk.adsbase.adlisteners']/class[@name='NotDisplayedReason']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/ixrevex/sdk/adsbase/adlisteners/NotDisplayedReason;", "")]
		public static unsafe global::Com.Ixrevex.Sdk.Adsbase.Adlisteners.NotDisplayedReason[] Values ()
		{
			if (id_values == IntPtr.Zero)
				id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/ixrevex/sdk/adsbase/adlisteners/NotDisplayedReason;");
			try {
				// GetArray converts the returned Java array into a managed NotDisplayedReason
				// array, and TransferLocalRef lets it release the array's local reference.
				return (global::Com.Ixrevex.Sdk.Adsbase.Adlisteners.NotDisplayedReason[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (NotDisplayedReason));
			} finally {
			}
		}

		/// <summary>
		/// Field id for Java static field s, whose type is an array of this enum.
		/// </summary>
		static IntPtr s_jfieldId;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.ixrevex.sdk.adsbase.adlisteners']/class[@name='NotDisplayedReason']/field[@name='s']"
		[Register ("s")]
		public static global::System.Collections.Generic.IList<global::Com.Ixrevex.Sdk.Adsbase.Adlisteners.NotDisplayedReason> S {
			get {
				try {
					if (s_jfieldId == IntPtr.Zero)
						s_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "s", "[Lcom/ixrevex/sdk/adsbase/adlisteners/NotDisplayedReason;");
					// Unlike Values, which builds a managed array, this wraps the Java array held
					// in field s through JavaArray and returns it as an IList.
					return global::Android.Runtime.JavaArray<global::Com.Ixrevex.Sdk.Adsbase.Adlisteners.NotDisplayedReason>.FromJniHandle (JNIEnv.GetStaticObjectField (class_ref, s_jfieldId), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
	}
}
