/*
 * Lets C# and Java exchange a callback that reports possible obstructions as a string plus a list
 * of Android views. The invoker wraps a Java object that implements the listener so C# code can
 * call it. It also supplies the native entry point that Java uses to reach a C# implementation of
 * the interface. The implementor works the other way: it is a Java object whose calls become a C#
 * event, carrying a PossibleObstructionEventArgs to each handler together with a fixed sender.
 */
using System;
using Android.Runtime;

namespace Com.Iab.Omid.Library.Prinevik.Adsession {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.iab.omid.library.prinevik.adsession']/interface[@name='PossibleObstructionListener']"
	[Register ("com/iab/omid/library/prinevik/adsession/PossibleObstructionListener", "", "Com.Iab.Omid.Library.Prinevik.Adsession.IPossibleObstructionListenerInvoker")]
	public interface IPossibleObstructionListener : IJavaObject {

		/* (non-Javadoc)
		 * Metadata.xml XPath method reference: path="/api/package[@name='com.iab.omid.library.prinevik.adsession']/interface[@name='PossibleObstructionListener']/method[@name='onPossibleObstructionsDetected' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.List&lt;android.view.View&gt;']]"
		 */
		[Register ("onPossibleObstructionsDetected", "(Ljava/lang/String;Ljava/util/List;)V", "GetOnPossibleObstructionsDetected_Ljava_lang_String_Ljava_util_List_Handler:Com.Iab.Omid.Library.Prinevik.Adsession.IPossibleObstructionListenerInvoker, DalbeVan")]
		void OnPossibleObstructionsDetected (string p0, global::System.Collections.Generic.IList<global::Android.Views.View>? p1);

	}

	[global::Android.Runtime.Register ("com/iab/omid/library/prinevik/adsession/PossibleObstructionListener", DoNotGenerateAcw=true)]
	internal class IPossibleObstructionListenerInvoker : global::Java.Lang.Object, IPossibleObstructionListener {

		/// <summary>
		/// Found once when the type is first used; Validate uses it to check that a handle really
		/// implements the Java listener interface.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/iab/omid/library/prinevik/adsession/PossibleObstructionListener");

		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IPossibleObstructionListenerInvoker); }
		}

		/// <summary>
		/// Global reference to the wrapped object's own runtime class, set in the constructor and
		/// freed in Dispose. Method IDs are resolved against this class.
		/// </summary>
		IntPtr class_ref;

		public static IPossibleObstructionListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IPossibleObstructionListener> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Runs inside the base-constructor argument, so a handle of the wrong Java type is
			// rejected before any wrapper state exists. The message names the handle's actual
			// class.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (
						string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle),
							"com.iab.omid.library.prinevik.adsession.PossibleObstructionListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Zeroing the field after the delete means a second Dispose call skips
			// DeleteGlobalRef.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IPossibleObstructionListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (
				Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is valid only for the current native
			// call. It is promoted to a global reference, and the local copy is then deleted.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_onPossibleObstructionsDetected_Ljava_lang_String_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetOnPossibleObstructionsDetected_Ljava_lang_String_Ljava_util_List_Handler ()
		{
			// The delegate is made once and kept in a static field. The same instance is returned
			// on every request and stays reachable while Java may call it.
			if (cb_onPossibleObstructionsDetected_Ljava_lang_String_Ljava_util_List_ == null)
				cb_onPossibleObstructionsDetected_Ljava_lang_String_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnPossibleObstructionsDetected_Ljava_lang_String_Ljava_util_List_);
			return cb_onPossibleObstructionsDetected_Ljava_lang_String_Ljava_util_List_;
		}

		static void n_OnPossibleObstructionsDetected_Ljava_lang_String_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			// The arguments belong to the calling JNI frame, so DoNotTransfer leaves them alive.
			// The string is copied, and the list is wrapped without taking ownership of its
			// handle.
			var __this = global::Java.Lang.Object.GetObject<Com.Iab.Omid.Library.Prinevik.Adsession.IPossibleObstructionListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			global::System.Collections.Generic.IList<global::Android.Views.View>? p1 = global::Android.Runtime.JavaList<global::Android.Views.View>.FromJniHandle (native_p1, JniHandleOwnership.DoNotTransfer)!;
			__this.OnPossibleObstructionsDetected (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// An instance field rather than a static one, because class_ref is the runtime class of
		/// this particular wrapped object.
		/// </summary>
		IntPtr id_onPossibleObstructionsDetected_Ljava_lang_String_Ljava_util_List_;
		public unsafe void OnPossibleObstructionsDetected (string p0, global::System.Collections.Generic.IList<global::Android.Views.View>? p1)
		{
			if (id_onPossibleObstructionsDetected_Ljava_lang_String_Ljava_util_List_ == IntPtr.Zero)
				id_onPossibleObstructionsDetected_Ljava_lang_String_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "onPossibleObstructionsDetected", "(Ljava/lang/String;Ljava/util/List;)V");
			// Both arguments become local references just for this call and are deleted once
			// CallVoidMethod returns.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = global::Android.Runtime.JavaList<global::Android.Views.View>.ToLocalJniHandle (p1);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			JNIEnv.CallVoidMethod (Handle, id_onPossibleObstructionsDetected_Ljava_lang_String_Ljava_util_List_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
		}
	}

	/// <summary>
	/// Carries the two callback arguments unchanged from OnPossibleObstructionsDetected to the
	/// event handlers.
	/// </summary>
	public class PossibleObstructionEventArgs : global::System.EventArgs {

		public PossibleObstructionEventArgs (string p0, global::System.Collections.Generic.IList<global::Android.Views.View>? p1)
		{
			this.p0 = p0;
			this.p1 = p1;
		}
		string p0;
		public string P0 {
			get { return p0;}
		}
		global::System.Collections.Generic.IList<global::Android.Views.View>? p1;
		public global::System.Collections.Generic.IList<global::Android.Views.View>? P1 {
			get { return p1;}
		}
	}

	[global::Android.Runtime.Register ("mono/com/iab/omid/library/prinevik/adsession/PossibleObstructionListenerImplementor")]
	internal sealed class IPossibleObstructionListenerImplementor : global::Java.Lang.Object, IPossibleObstructionListener {

		/// <summary>
		/// Passed as the sender argument on every handler call.
		/// </summary>
		object sender;

		public IPossibleObstructionListenerImplementor (object sender) : base (
				JNIEnv.StartCreateInstance ("mono/com/iab/omid/library/prinevik/adsession/PossibleObstructionListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			// The base call starts the Java object, and this call runs its no-argument
			// constructor. The sender is stored only afterwards.
			JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

#pragma warning disable 0649
		public global::System.EventHandler<PossibleObstructionEventArgs>? Handler;
#pragma warning restore 0649

		public void OnPossibleObstructionsDetected (string p0, global::System.Collections.Generic.IList<global::Android.Views.View>? p1)
		{
			// Copying Handler to a local before the null check keeps a handler removed on another
			// thread from causing a null call between the check and the invoke.
			global::System.EventHandler<PossibleObstructionEventArgs>? __h = Handler;
			if (__h != null)
				__h (sender, new PossibleObstructionEventArgs (p0, p1));
		}
		/// <summary>
		/// Returns true when no handler is attached to the implementor.
		/// </summary>
		internal static bool __IsEmpty (IPossibleObstructionListenerImplementor value)
		{
			return value.Handler == null;
		}
	}
}
