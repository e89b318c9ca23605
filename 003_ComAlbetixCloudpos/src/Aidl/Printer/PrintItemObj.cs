/*
 * Binds the Java PrintItemObj class so managed code can create one and read or change its text,
 * font size, bold flag and alignment. Each constructor and property forwards to a Java method
 * through the shared _members table. Strings cross as temporary Java strings that are deleted
 * after the call. The values are held only by the Java object, so every property read calls into
 * Java again.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Albetix.Cloudpos.Aidl.Printer
{
	/// <summary>
	/// A line of text for printText/addRuiText: its text, font size, weight and alignment. The fields are this binding's own reading of the parcelable (no api.xml was shipped).
	/// </summary>
	[Register ("com/albetix/cloudpos/aidl/printer/PrintItemObj", DoNotGenerateAcw=true)]
	public class PrintItemObj : Java.Lang.Object
	{
		/// <summary>
		/// JNI member cache for PrintItemObj. Every constructor, getter and setter below resolves
		/// through it using the exact Java signature.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/albetix/cloudpos/aidl/printer/PrintItemObj", typeof (PrintItemObj));

		/// <summary>
		/// Wraps an existing Java PrintItemObj. The caller decides how ownership of the handle is
		/// transferred.
		/// </summary>
		protected PrintItemObj (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe PrintItemObj (string text) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when Java already made the object and is activating this managed
			// peer.
			if (Handle != IntPtr.Zero)
				return;
			// The Java copy of text is a local reference owned by this constructor. The finally
			// block deletes it whether creation succeeds or throws.
			IntPtr native_text = JNIEnv.NewString (text);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_text);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_text);
			}
		}

		[Register (".ctor", "(Ljava/lang/String;IZI)V", "")]
		public unsafe PrintItemObj (string text, int fontSize, bool isBold, int align) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;
			IntPtr native_text = JNIEnv.NewString (text);
			try {
				// Slots must follow the signature order (String, int, boolean, int). For example,
				// new PrintItemObj("Total", 24, true, 1) fills slot 0 with the string handle, then
				// 24, true and 1.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_text);
				__args [1] = new JniArgumentValue (fontSize);
				__args [2] = new JniArgumentValue (isBold);
				__args [3] = new JniArgumentValue (align);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;IZI)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;IZI)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_text);
			}
		}

		public unsafe string Text {
			[Register ("getText", "()Ljava/lang/String;", "")]
			get {
				// getText returns a local reference. GetString converts it to a managed string and
				// releases it through TransferLocalRef.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getText.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setText", "(Ljava/lang/String;)V", "")]
			set {
				// The temporary Java string is deleted once setText returns. If the Java object
				// stored the string, its own reference keeps it alive.
				IntPtr native_value = JNIEnv.NewString (value);
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setText.(Ljava/lang/String;)V", this, __args);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		public unsafe int FontSize {
			[Register ("getFontSize", "()I", "")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getFontSize.()I", this, null);
			}
			[Register ("setFontSize", "(I)V", "")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setFontSize.(I)V", this, __args);
			}
		}

		public unsafe bool Bold {
			[Register ("isBold", "()Z", "")]
			get {
				// The Java getter is isBold rather than getBold, while the setter is setBold.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isBold.()Z", this, null);
			}
			[Register ("setBold", "(Z)V", "")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setBold.(Z)V", this, __args);
			}
		}

		public unsafe int Align {
			[Register ("getAlign", "()I", "")]
			get {
				// Returns the int exactly as Java stores it, with no mapping to a managed enum.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getAlign.()I", this, null);
			}
			[Register ("setAlign", "(I)V", "")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setAlign.(I)V", this, __args);
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
	}
}
