/*
 * Exposes a Java ad-events object to .NET through JNI. A static factory builds an instance from an
 * ad session. Instance methods then pass impression and load notifications to the Java side. Each
 * method looks up its JNI method ID once, keeps it in a static field, and then calls through the
 * object's handle. Every lookup goes through class_ref, which finds and keeps the Java class, so
 * that class must be found before any call can work.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace Com.Iab.Omid.Library.Prinevik.Adsession {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.iab.omid.library.prinevik.adsession']/class[@name='AdEvents']"
	[global::Android.Runtime.Register ("com/iab/omid/library/prinevik/adsession/AdEvents", DoNotGenerateAcw=true)]
	public sealed class AdEvents : global::Java.Lang.Object {
		/// <summary>
		/// Holds the JNI class handle; FindClass fills it on the first access through class_ref and
		/// reuses it after that.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/iab/omid/library/prinevik/adsession/AdEvents", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (AdEvents); }
		}

		/// <summary>
		/// Only wraps an existing Java reference; the transfer value decides whether this wrapper
		/// takes over releasing that handle.
		/// </summary>
		internal AdEvents (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_createAdEvents_Lcom_iab_omid_library_prinevik_adsession_AdSession_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.iab.omid.library.prinevik.adsession']/class[@name='AdEvents']/method[@name='createAdEvents' and count(parameter)=1 and parameter[1][@type='com.iab.omid.library.prinevik.adsession.AdSession']]"
		[Register ("createAdEvents", "(Lcom/iab/omid/library/prinevik/adsession/AdSession;)Lcom/iab/omid/library/prinevik/adsession/AdEvents;", "")]
		public static unsafe AdEvents CreateAdEvents (global::Com.Iab.Omid.Library.Prinevik.Adsession.AdSession p0)
		{
			// A zero ID means the method has not been looked up yet, so it is looked up once here
			// and kept for later calls.
			if (id_createAdEvents_Lcom_iab_omid_library_prinevik_adsession_AdSession_ == IntPtr.Zero)
				id_createAdEvents_Lcom_iab_omid_library_prinevik_adsession_AdSession_ = JNIEnv.GetStaticMethodID (class_ref, "createAdEvents", "(Lcom/iab/omid/library/prinevik/adsession/AdSession;)Lcom/iab/omid/library/prinevik/adsession/AdEvents;");
			// The single argument is packed into a JNI argument array on the stack.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// TransferLocalRef hands the returned local reference over to the managed wrapper, so
			// the wrapper becomes responsible for it.
			var __rm = global::Java.Lang.Object.GetObject<global::Com.Iab.Omid.Library.Prinevik.Adsession.AdEvents> (JNIEnv.CallStaticObjectMethod  (class_ref, id_createAdEvents_Lcom_iab_omid_library_prinevik_adsession_AdSession_, __args), JniHandleOwnership.TransferLocalRef);
			// Keeps p0 reachable until the Java call has finished, so its handle is not collected
			// while the call still uses it.
			GC.KeepAlive (p0);
			return __rm;
		}

		static IntPtr id_impressionOccurred;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.iab.omid.library.prinevik.adsession']/class[@name='AdEvents']/method[@name='impressionOccurred' and count(parameter)=0]"
		[Register ("impressionOccurred", "()V", "")]
		public void ImpressionOccurred ()
		{
			if (id_impressionOccurred == IntPtr.Zero)
				id_impressionOccurred = JNIEnv.GetMethodID (class_ref, "impressionOccurred", "()V");
			// Calls the no-argument instance method through this object's Java handle.
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_impressionOccurred);
		}

		/// <summary>
		/// The parameterless overload has its own method ID, separate from the VastProperties
		/// overload.
		/// </summary>
		static IntPtr id_loaded;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.iab.omid.library.prinevik.adsession']/class[@name='AdEvents']/method[@name='loaded' and count(parameter)=0]"
		[Register ("loaded", "()V", "")]
		public void Loaded ()
		{
			if (id_loaded == IntPtr.Zero)
				id_loaded = JNIEnv.GetMethodID (class_ref, "loaded", "()V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_loaded);
		}

		/// <summary>
		/// Each JNI signature resolves to a different method ID, so this overload keeps its own
		/// field.
		/// </summary>
		static IntPtr id_loaded_Lcom_iab_omid_library_prinevik_adsession_media_VastProperties_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.iab.omid.library.prinevik.adsession']/class[@name='AdEvents']/method[@name='loaded' and count(parameter)=1 and parameter[1][@type='com.iab.omid.library.prinevik.adsession.media.VastProperties']]"
		[Register ("loaded", "(Lcom/iab/omid/library/prinevik/adsession/media/VastProperties;)V", "")]
		public unsafe void Loaded (global::Com.Iab.Omid.Library.Prinevik.Adsession.Media.VastProperties p0)
		{
			if (id_loaded_Lcom_iab_omid_library_prinevik_adsession_media_VastProperties_ == IntPtr.Zero)
				id_loaded_Lcom_iab_omid_library_prinevik_adsession_media_VastProperties_ = JNIEnv.GetMethodID (class_ref, "loaded", "(Lcom/iab/omid/library/prinevik/adsession/media/VastProperties;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_loaded_Lcom_iab_omid_library_prinevik_adsession_media_VastProperties_, __args);
			GC.KeepAlive (p0);
		}

	}
}
