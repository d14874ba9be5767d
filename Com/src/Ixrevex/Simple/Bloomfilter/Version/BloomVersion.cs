/*
 * Binds a Java class whose C# type derives from Java.Lang.Enum but, unlike the two enums above, is
 * not sealed and has public constructors. It exposes two static fields, three parameterless
 * instance methods, and static valueOf and values methods. Static members resolve the class
 * through class_ref and cache their JNI IDs in static IntPtrs on first use. The constructors
 * create the Java object and attach its handle to this managed instance, taking the subclass's own
 * Java type or this class's constructor ID according to the runtime type. The instance methods
 * call through that handle, so they need a constructed or wrapped object.
 */
using System;
using Android.Runtime;

namespace Com.Ixrevex.Simple.Bloomfilter.Version {
	/// <java-name>com/ixrevex/simple/bloomfilter/version/BloomVersion</java-name>
	[global::Android.Runtime.Register ("com/ixrevex/simple/bloomfilter/version/BloomVersion", DoNotGenerateAcw=true)]
	public class BloomVersion : global::Java.Lang.Enum {
		/// <summary>
		/// The cached field ID for the static field d is looked up on the first read of D.
		/// </summary>
		static IntPtr d_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.ixrevex.simple.bloomfilter.version']/class[@name='BloomVersion']/field[@name='d']"
		[Register ("d")]
		public static global::Com.Ixrevex.Simple.Bloomfilter.Version.BloomVersion D {
			get {
				if (d_jfieldId == IntPtr.Zero)
					d_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "d", "Lcom/ixrevex/simple/bloomfilter/version/BloomVersion;");
				// Wraps the object that the Java field holds at the time of the read. GetObject
				// takes over the local reference and releases it.
				return global::Java.Lang.Object.GetObject<global::Com.Ixrevex.Simple.Bloomfilter.Version.BloomVersion> (JNIEnv.GetStaticObjectField (class_ref, d_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Field ID for e, whose JNI type is an array of BloomVersion.
		/// </summary>
		static IntPtr e_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.ixrevex.simple.bloomfilter.version']/class[@name='BloomVersion']/field[@name='e']"
		[Register ("e")]
		public static global::System.Collections.Generic.IList<global::Com.Ixrevex.Simple.Bloomfilter.Version.BloomVersion> E {
			get {
				if (e_jfieldId == IntPtr.Zero)
					e_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "e", "[Lcom/ixrevex/simple/bloomfilter/version/BloomVersion;");
				// Values converts its array through JNIEnv.GetArray, but the array in e goes to
				// JavaArray<T>.FromJniHandle and is exposed as an IList.
				return global::Android.Runtime.JavaArray<global::Com.Ixrevex.Simple.Bloomfilter.Version.BloomVersion>.FromJniHandle (JNIEnv.GetStaticObjectField (class_ref, e_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// The class reference shared by every member is filled by the first class_ref read.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/ixrevex/simple/bloomfilter/version/BloomVersion", ref java_class_handle);
			}
		}

		/// <summary>
		/// Tells the Java.Lang.Object base which Java class and managed type these calls target.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (BloomVersion); }
		}

		/// <summary>
		/// Protected, so that subclasses and the runtime can wrap a Java object that already exists
		/// without running a Java constructor.
		/// </summary>
		protected BloomVersion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached ID of the no-argument Java constructor, used only when the exact runtime type is
		/// BloomVersion.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.ixrevex.simple.bloomfilter.version']/class[@name='BloomVersion']/constructor[@name='BloomVersion' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public BloomVersion () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means a Java object is already bound to this instance, so the
			// constructor returns without creating a second one.
			if (Handle != IntPtr.Zero)
				return;

			// For a managed subclass, the Java object is created from the subclass's own Java type
			// by constructor signature rather than from plain BloomVersion.
			if (GetType () != typeof (BloomVersion)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				// Start allocates the object, and SetHandle binds it before Finish runs the Java
				// constructor, so the managed peer is already attached if that constructor calls
				// back into managed code.
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			// For the exact type, the constructor ID cached on this class is used, and it is
			// looked up only once.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		/// <summary>
		/// ID of the constructor that takes a String and four ints.
		/// </summary>
		static IntPtr id_ctor_Ljava_lang_String_IIII;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.ixrevex.simple.bloomfilter.version']/class[@name='BloomVersion']/constructor[@name='BloomVersion' and count(parameter)=5 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int']]"
		[Register (".ctor", "(Ljava/lang/String;IIII)V", "")]
		public unsafe BloomVersion (string p0, int p1, int p2, int p3, int p4) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// The string argument becomes a Java local reference here. The finally block deletes
			// it on every path, including the early return for subclasses.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// Five JValues on the stack follow the Java parameter order: the string handle,
				// then p1 to p4 unchanged.
				JValue* __args = stackalloc JValue [5];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				__args [3] = new JValue (p3);
				__args [4] = new JValue (p4);
				// Same split as the parameterless constructor: a subclass type is built by
				// signature, and the same argument buffer goes to both the start and the finish
				// call.
				if (GetType () != typeof (BloomVersion)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(Ljava/lang/String;IIII)V", __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Ljava/lang/String;IIII)V", __args);
					return;
				}

				if (id_ctor_Ljava_lang_String_IIII == IntPtr.Zero)
					id_ctor_Ljava_lang_String_IIII = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/String;IIII)V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_lang_String_IIII, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_lang_String_IIII, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// A, B and C call instance methods on the bound Java object, so Handle must be nonzero.
		/// Each caches its method ID once, and all instances share it.
		/// </summary>
		static IntPtr id_a;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixrevex.simple.bloomfilter.version']/class[@name='BloomVersion']/method[@name='a' and count(parameter)=0]"
		[Register ("a", "()I", "")]
		public int A ()
		{
			if (id_a == IntPtr.Zero)
				id_a = JNIEnv.GetMethodID (class_ref, "a", "()I");
			// CallIntMethod dispatches virtually on the Java object and returns the Java int as a
			// 32-bit C# int.
			return JNIEnv.CallIntMethod (Handle, id_a);
		}

		static IntPtr id_b;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixrevex.simple.bloomfilter.version']/class[@name='BloomVersion']/method[@name='b' and count(parameter)=0]"
		[Register ("b", "()I", "")]
		public int B ()
		{
			if (id_b == IntPtr.Zero)
				id_b = JNIEnv.GetMethodID (class_ref, "b", "()I");
			return JNIEnv.CallIntMethod (Handle, id_b);
		}

		static IntPtr id_c;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixrevex.simple.bloomfilter.version']/class[@name='BloomVersion']/method[@name='c' and count(parameter)=0]"
		[Register ("c", "()Ljava/lang/String;", "")]
		public string C ()
		{
			if (id_c == IntPtr.Zero)
				id_c = JNIEnv.GetMethodID (class_ref, "c", "()Ljava/lang/String;");
			// GetString converts the returned Java string to a managed string and releases its
			// local reference.
			return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_c), JniHandleOwnership.TransferLocalRef);
		}

		static IntPtr id_valueOf_Ljava_lang_String_;
		static IntPtr id_values;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixrevex.simple.bloomfilter.version']/class[@name='BloomVersion']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/ixrevex/simple/bloomfilter/version/BloomVersion;", "")]
		public static unsafe global::Com.Ixrevex.Simple.Bloomfilter.Version.BloomVersion ValueOf (string p0)
		{
			// valueOf and values are static, and each is resolved only once, in the same way as
			// the field IDs.
			if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
				id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/ixrevex/simple/bloomfilter/version/BloomVersion;");
			// A Java string made from p0 is used for the call and is deleted in finally on every
			// path.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				// The result is wrapped as a BloomVersion through GetObject, which takes over the
				// local reference.
				var __rm = global::Java.Lang.Object.GetObject<global::Com.Ixrevex.Simple.Bloomfilter.Version.BloomVersion> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixrevex.simple.bloomfilter.version']/class[@name='BloomVersion']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/ixrevex/simple/bloomfilter/version/BloomVersion;", "")]
		public static unsafe global::Com.Ixrevex.Simple.Bloomfilter.Version.BloomVersion[] Values ()
		{
			if (id_values == IntPtr.Zero)
				id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/ixrevex/simple/bloomfilter/version/BloomVersion;");
			// GetArray turns the returned Java array into a managed BloomVersion[] and takes over
			// its local reference.
			return (global::Com.Ixrevex.Simple.Bloomfilter.Version.BloomVersion[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Ixrevex.Simple.Bloomfilter.Version.BloomVersion));
		}
	}
}
