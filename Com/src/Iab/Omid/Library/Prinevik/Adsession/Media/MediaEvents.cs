/*
 * Forwards playback and interaction events from managed code to a Java media-events object. A
 * caller first obtains an instance from CreateMediaEvents with an AdSession, because the
 * constructor only adopts existing references, and then invokes the event methods on it. Each
 * method caches its JNI method ID on first use and calls the matching Java instance method on
 * Handle. Arguments are either floats copied straight into a JValue array or wrapped Java objects
 * whose handles are passed and kept alive with GC.KeepAlive until the call returns.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Com.Iab.Omid.Library.Prinevik.Adsession.Media {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.iab.omid.library.prinevik.adsession.media']/class[@managedName='MediaEvents']"
	[global::Android.Runtime.Register ("com/iab/omid/library/prinevik/adsession/media/MediaEvents", DoNotGenerateAcw=true)]
	public sealed class MediaEvents : global::Java.Lang.Object {
		/// <summary>
		/// Global handle for the Java class. It is set by the first read of class_ref and is shared
		/// by every method below.
		/// </summary>
		internal static new IntPtr java_class_handle;

		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/iab/omid/library/prinevik/adsession/media/MediaEvents", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (MediaEvents); }
		}

		/// <summary>
		/// Adopts an existing Java reference rather than creating a Java object. New instances come
		/// from CreateMediaEvents.
		/// </summary>
		internal MediaEvents (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_adUserInteraction_Lcom_iab_omid_library_prinevik_adsession_media_InteractionType_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.iab.omid.library.prinevik.adsession.media']/class[@managedName='MediaEvents']/method[@name='adUserInteraction' and count(parameter)=1 and parameter[1][@type='com.iab.omid.library.prinevik.adsession.media.InteractionType']]"
		[Register ("adUserInteraction", "(Lcom/iab/omid/library/prinevik/adsession/media/InteractionType;)V", "")]
		public unsafe void AdUserInteraction (global::Com.Iab.Omid.Library.Prinevik.Adsession.Media.InteractionType p0)
		{
			// Every instance method here follows the same pattern. It looks up the ID once with
			// GetMethodID against class_ref and then invokes it on this object's Handle. Because
			// the class is sealed, a plain CallVoidMethod is enough, and no nonvirtual branch like
			// the one in Partner is needed.
			if (id_adUserInteraction_Lcom_iab_omid_library_prinevik_adsession_media_InteractionType_ == IntPtr.Zero)
				id_adUserInteraction_Lcom_iab_omid_library_prinevik_adsession_media_InteractionType_ = JNIEnv.GetMethodID (class_ref, "adUserInteraction", "(Lcom/iab/omid/library/prinevik/adsession/media/InteractionType;)V");
			// The one-slot argument buffer lives on the stack only for the duration of this call.
			// JValue stores just the raw Java handle of p0.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_adUserInteraction_Lcom_iab_omid_library_prinevik_adsession_media_InteractionType_, __args);
			// Without this, the p0 wrapper could be collected and its Java reference released
			// while the JNI call was still using the raw handle copied into __args.
			GC.KeepAlive (p0);
		}

		static IntPtr id_bufferFinish;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.iab.omid.library.prinevik.adsession.media']/class[@managedName='MediaEvents']/method[@name='bufferFinish' and count(parameter)=0]"
		[Register ("bufferFinish", "()V", "")]
		public unsafe void BufferFinish ()
		{
			if (id_bufferFinish == IntPtr.Zero)
				id_bufferFinish = JNIEnv.GetMethodID (class_ref, "bufferFinish", "()V");
			// With no arguments, the overload without a JValue array is used. Any Java exception
			// thrown by bufferFinish surfaces from this call.
			JNIEnv.CallVoidMethod  (Handle, id_bufferFinish);
		}

		static IntPtr id_bufferStart;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.iab.omid.library.prinevik.adsession.media']/class[@managedName='MediaEvents']/method[@name='bufferStart' and count(parameter)=0]"
		[Register ("bufferStart", "()V", "")]
		public unsafe void BufferStart ()
		{
			if (id_bufferStart == IntPtr.Zero)
				id_bufferStart = JNIEnv.GetMethodID (class_ref, "bufferStart", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_bufferStart);
		}

		static IntPtr id_complete;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.iab.omid.library.prinevik.adsession.media']/class[@managedName='MediaEvents']/method[@name='complete' and count(parameter)=0]"
		[Register ("complete", "()V", "")]
		public unsafe void Complete ()
		{
			if (id_complete == IntPtr.Zero)
				id_complete = JNIEnv.GetMethodID (class_ref, "complete", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_complete);
		}

		static IntPtr id_createMediaEvents_Lcom_iab_omid_library_prinevik_adsession_AdSession_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.iab.omid.library.prinevik.adsession.media']/class[@managedName='MediaEvents']/method[@name='createMediaEvents' and count(parameter)=1 and parameter[1][@type='com.iab.omid.library.prinevik.adsession.AdSession']]"
		[Register ("createMediaEvents", "(Lcom/iab/omid/library/prinevik/adsession/AdSession;)Lcom/iab/omid/library/prinevik/adsession/media/MediaEvents;", "")]
		public static unsafe global::Com.Iab.Omid.Library.Prinevik.Adsession.Media.MediaEvents CreateMediaEvents (global::Com.Iab.Omid.Library.Prinevik.Adsession.AdSession p0)
		{
			// Static factory. The ID comes from GetStaticMethodID, and the call is made on
			// class_ref rather than on an instance Handle.
			if (id_createMediaEvents_Lcom_iab_omid_library_prinevik_adsession_AdSession_ == IntPtr.Zero)
				id_createMediaEvents_Lcom_iab_omid_library_prinevik_adsession_AdSession_ = JNIEnv.GetStaticMethodID (class_ref, "createMediaEvents", "(Lcom/iab/omid/library/prinevik/adsession/AdSession;)Lcom/iab/omid/library/prinevik/adsession/media/MediaEvents;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// The returned local reference is handed to the new wrapper through TransferLocalRef.
			// If Java returns null, GetObject yields null.
			global::Com.Iab.Omid.Library.Prinevik.Adsession.Media.MediaEvents __ret = global::Java.Lang.Object.GetObject<global::Com.Iab.Omid.Library.Prinevik.Adsession.Media.MediaEvents> (JNIEnv.CallStaticObjectMethod  (class_ref, id_createMediaEvents_Lcom_iab_omid_library_prinevik_adsession_AdSession_, __args), JniHandleOwnership.TransferLocalRef);
			// Keeps the AdSession wrapper reachable until Java has finished with its handle. The
			// result is stored in __ret first so that this runs before the method returns.
			GC.KeepAlive (p0);
			return __ret;
		}

		static IntPtr id_firstQuartile;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.iab.omid.library.prinevik.adsession.media']/class[@managedName='MediaEvents']/method[@name='firstQuartile' and count(parameter)=0]"
		[Register ("firstQuartile", "()V", "")]
		public unsafe void FirstQuartile ()
		{
			if (id_firstQuartile == IntPtr.Zero)
				id_firstQuartile = JNIEnv.GetMethodID (class_ref, "firstQuartile", "()V");
			// firstQuartile, midpoint and thirdQuartile are separate argumentless calls, each with
			// its own cached ID. None of them depends on another having run first.
			JNIEnv.CallVoidMethod  (Handle, id_firstQuartile);
		}

		static IntPtr id_midpoint;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.iab.omid.library.prinevik.adsession.media']/class[@managedName='MediaEvents']/method[@name='midpoint' and count(parameter)=0]"
		[Register ("midpoint", "()V", "")]
		public unsafe void Midpoint ()
		{
			if (id_midpoint == IntPtr.Zero)
				id_midpoint = JNIEnv.GetMethodID (class_ref, "midpoint", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_midpoint);
		}

		static IntPtr id_pause;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.iab.omid.library.prinevik.adsession.media']/class[@managedName='MediaEvents']/method[@name='pause' and count(parameter)=0]"
		[Register ("pause", "()V", "")]
		public unsafe void Pause ()
		{
			if (id_pause == IntPtr.Zero)
				id_pause = JNIEnv.GetMethodID (class_ref, "pause", "()V");
			// This wrapper keeps no playback state of its own, because its only fields are static
			// IDs. The order of pause, resume and the other events is therefore not checked on the
			// managed side.
			JNIEnv.CallVoidMethod  (Handle, id_pause);
		}

		static IntPtr id_playerStateChange_Lcom_iab_omid_library_prinevik_adsession_media_PlayerState_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.iab.omid.library.prinevik.adsession.media']/class[@managedName='MediaEvents']/method[@name='playerStateChange' and count(parameter)=1 and parameter[1][@type='com.iab.omid.library.prinevik.adsession.media.PlayerState']]"
		[Register ("playerStateChange", "(Lcom/iab/omid/library/prinevik/adsession/media/PlayerState;)V", "")]
		public unsafe void PlayerStateChange (global::Com.Iab.Omid.Library.Prinevik.Adsession.Media.PlayerState p0)
		{
			if (id_playerStateChange_Lcom_iab_omid_library_prinevik_adsession_media_PlayerState_ == IntPtr.Zero)
				id_playerStateChange_Lcom_iab_omid_library_prinevik_adsession_media_PlayerState_ = JNIEnv.GetMethodID (class_ref, "playerStateChange", "(Lcom/iab/omid/library/prinevik/adsession/media/PlayerState;)V");
			JValue* __args = stackalloc JValue [1];
			// Passes the handle of the PlayerState wrapper. As in AdUserInteraction, the KeepAlive
			// afterward keeps the wrapper reachable until the call completes.
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_playerStateChange_Lcom_iab_omid_library_prinevik_adsession_media_PlayerState_, __args);
			GC.KeepAlive (p0);
		}

		static IntPtr id_resume;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.iab.omid.library.prinevik.adsession.media']/class[@managedName='MediaEvents']/method[@name='resume' and count(parameter)=0]"
		[Register ("resume", "()V", "")]
		public unsafe void Resume ()
		{
			if (id_resume == IntPtr.Zero)
				id_resume = JNIEnv.GetMethodID (class_ref, "resume", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_resume);
		}

		static IntPtr id_skipped;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.iab.omid.library.prinevik.adsession.media']/class[@managedName='MediaEvents']/method[@name='skipped' and count(parameter)=0]"
		[Register ("skipped", "()V", "")]
		public unsafe void Skipped ()
		{
			if (id_skipped == IntPtr.Zero)
				id_skipped = JNIEnv.GetMethodID (class_ref, "skipped", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_skipped);
		}

		static IntPtr id_start_FF;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.iab.omid.library.prinevik.adsession.media']/class[@managedName='MediaEvents']/method[@name='start' and count(parameter)=2 and parameter[1][@type='float'] and parameter[2][@type='float']]"
		[Register ("start", "(FF)V", "")]
		public unsafe void Start (float p0, float p1)
		{
			if (id_start_FF == IntPtr.Zero)
				id_start_FF = JNIEnv.GetMethodID (class_ref, "start", "(FF)V");
			// There are two float slots, filled in the order p0 then p1 to match the (FF)V
			// signature. Swapping the assignments would silently swap the values Java receives.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			// No KeepAlive is needed here, because both floats are copied by value into the JValue
			// array.
			JNIEnv.CallVoidMethod  (Handle, id_start_FF, __args);
		}

		static IntPtr id_thirdQuartile;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.iab.omid.library.prinevik.adsession.media']/class[@managedName='MediaEvents']/method[@name='thirdQuartile' and count(parameter)=0]"
		[Register ("thirdQuartile", "()V", "")]
		public unsafe void ThirdQuartile ()
		{
			if (id_thirdQuartile == IntPtr.Zero)
				id_thirdQuartile = JNIEnv.GetMethodID (class_ref, "thirdQuartile", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_thirdQuartile);
		}

		static IntPtr id_volumeChange_F;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.iab.omid.library.prinevik.adsession.media']/class[@managedName='MediaEvents']/method[@name='volumeChange' and count(parameter)=1 and parameter[1][@type='float']]"
		[Register ("volumeChange", "(F)V", "")]
		public unsafe void VolumeChange (float p0)
		{
			if (id_volumeChange_F == IntPtr.Zero)
				id_volumeChange_F = JNIEnv.GetMethodID (class_ref, "volumeChange", "(F)V");
			JValue* __args = stackalloc JValue [1];
			// The single float is passed by value, matching the (F)V signature.
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_volumeChange_F, __args);
		}
	}
}
