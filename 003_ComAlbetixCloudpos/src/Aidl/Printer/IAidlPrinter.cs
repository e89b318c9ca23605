#pragma warning disable 1591

namespace Com.Albetix.Cloudpos.Aidl.Printer
{
	/// <java-name>
	/// com/albetix/cloudpos/aidl/printer/AidlPrinter
	/// </java-name>
	[global::Android.Runtime.RegisterAttribute ("com/albetix/cloudpos/aidl/printer/AidlPrinter", "", "Com.Albetix.Cloudpos.Aidl.Printer.IAidlPrinterInvoker")]
	public interface IAidlPrinter : global::Android.OS.IInterface {
		
		/// <java-name>
		/// addBarcode
		/// </java-name>
		[global::Android.Runtime.RegisterAttribute ("addBarcode", "(IILjava/lang/String;II)V", "GetAddBarcode_IILjava_lang_String_IIHandler:Com.Albetix.Cloudpos.Aidl.Printer.IAidlPrinterInvoker, MelroVio")]
		void AddBarcode (int format, int gravity, string code, int width, int height) ;
		
		/// <java-name>
		/// addImage
		/// </java-name>
		[global::Android.Runtime.RegisterAttribute ("addImage", "(ILandroid/graphics/Bitmap;)V", "GetAddImage_ILandroid_graphics_Bitmap_Handler:Com.Albetix.Cloudpos.Aidl.Printer.IAidlPrinterInvoker, MelroVio")]
		void AddImage (int gravity, global::Android.Graphics.Bitmap bitmap) ;
		
		/// <java-name>
		/// addImageFile
		/// </java-name>
		[global::Android.Runtime.RegisterAttribute ("addImageFile", "(ILjava/lang/String;)V", "GetAddImageFile_ILjava_lang_String_Handler:Com.Albetix.Cloudpos.Aidl.Printer.IAidlPrinterInvoker, MelroVio")]
		void AddImageFile (int gravity, string imagefile) ;
		
		/// <java-name>
		/// addLineFeed
		/// </java-name>
		[global::Android.Runtime.RegisterAttribute ("addLineFeed", "(I)V", "GetAddLineFeed_IHandler:Com.Albetix.Cloudpos.Aidl.Printer.IAidlPrinterInvoker, MelroVio")]
		void AddLineFeed (int line) ;
		
		/// <java-name>
		/// addQRCode
		/// </java-name>
		[global::Android.Runtime.RegisterAttribute ("addQRCode", "(IILjava/lang/String;)V", "GetAddQRCode_IILjava_lang_String_Handler:Com.Albetix.Cloudpos.Aidl.Printer.IAidlPrinterInvoker, MelroVio")]
		void AddQRCode (int gravity, int size, string qrcode) ;
		
		/// <java-name>
		/// addRuiBarCode
		/// </java-name>
		[global::Android.Runtime.RegisterAttribute ("addRuiBarCode", "(Ljava/lang/String;III)Z", "GetAddRuiBarCode_Ljava_lang_String_IIIHandler:Com.Albetix.Cloudpos.Aidl.Printer.IAidlPrinterInvoker, MelroVio")]
		bool AddRuiBarCode (string code, int width, int height, int gravity) ;
		
		/// <java-name>
		/// addRuiImage
		/// </java-name>
		[global::Android.Runtime.RegisterAttribute ("addRuiImage", "(Landroid/graphics/Bitmap;I)Z", "GetAddRuiImage_Landroid_graphics_Bitmap_IHandler:Com.Albetix.Cloudpos.Aidl.Printer.IAidlPrinterInvoker, MelroVio")]
		bool AddRuiImage (global::Android.Graphics.Bitmap image, int gravity) ;
		
		/// <java-name>
		/// addRuiQRCode
		/// </java-name>
		[global::Android.Runtime.RegisterAttribute ("addRuiQRCode", "(Ljava/lang/String;II)Z", "GetAddRuiQRCode_Ljava_lang_String_IIHandler:Com.Albetix.Cloudpos.Aidl.Printer.IAidlPrinterInvoker, MelroVio")]
		bool AddRuiQRCode (string data, int width, int gravity) ;
		
		/// <java-name>
		/// addRuiText
		/// </java-name>
		[global::Android.Runtime.RegisterAttribute ("addRuiText", "(Ljava/util/List;)Z", "GetAddRuiText_Ljava_util_List_Handler:Com.Albetix.Cloudpos.Aidl.Printer.IAidlPrinterInvoker, MelroVio")]
		bool AddRuiText (global::System.Collections.Generic.IList<Com.Albetix.Cloudpos.Aidl.Printer.PrintItemObj> printItemObjs) ;
		
		/// <java-name>
		/// addText
		/// </java-name>
		[global::Android.Runtime.RegisterAttribute ("addText", "(IIILjava/lang/String;)V", "GetAddText_IIILjava_lang_String_Handler:Com.Albetix.Cloudpos.Aidl.Printer.IAidlPrinterInvoker, MelroVio")]
		void AddText (int gravity, int textSize, int typeface, string textMsg) ;
		
		/// <java-name>
		/// close
		/// </java-name>
		[global::Android.Runtime.RegisterAttribute ("close", "()V", "GetCloseHandler:Com.Albetix.Cloudpos.Aidl.Printer.IAidlPrinterInvoker, MelroVio")]
		void Close () ;
		
		/// <java-name>
		/// goPaper
		/// </java-name>
		[global::Android.Runtime.RegisterAttribute ("goPaper", "(I)V", "GetGoPaper_IHandler:Com.Albetix.Cloudpos.Aidl.Printer.IAidlPrinterInvoker, MelroVio")]
		void GoPaper (int distance) ;
		
		/// <java-name>
		/// open
		/// </java-name>
		[global::Android.Runtime.RegisterAttribute ("open", "()I", "GetOpenHandler:Com.Albetix.Cloudpos.Aidl.Printer.IAidlPrinterInvoker, MelroVio")]
		int Open () ;
		
		/// <java-name>
		/// printBarCode
		/// </java-name>
		[global::Android.Runtime.RegisterAttribute ("printBarCode", "(IIIILjava/lang/String;Lcom/albetix/cloudpos/aidl/printer/AidlPrinterListener;)V", "GetPrintBarCode_IIIILjava_lang_String_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_Handler:Com.Albetix.Cloudpos.Aidl.Printer.IAidlPrinterInvoker, MelroVio")]
		void PrintBarCode (int gravity, int format, int width, int height, string code, global::Com.Albetix.Cloudpos.Aidl.Printer.IAidlPrinterListener listener) ;
		
		/// <java-name>
		/// printBmp
		/// </java-name>
		[global::Android.Runtime.RegisterAttribute ("printBmp", "(IIILandroid/graphics/Bitmap;Lcom/albetix/cloudpos/aidl/printer/AidlPrinterListener;)V", "GetPrintBmp_IIILandroid_graphics_Bitmap_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_Handler:Com.Albetix.Cloudpos.Aidl.Printer.IAidlPrinterInvoker, MelroVio")]
		void PrintBmp (int returnedPos, int width, int height, global::Android.Graphics.Bitmap bm, global::Com.Albetix.Cloudpos.Aidl.Printer.IAidlPrinterListener listener) ;
		
		/// <java-name>
		/// printQrCode
		/// </java-name>
		[global::Android.Runtime.RegisterAttribute ("printQrCode", "(IIILjava/lang/String;Lcom/albetix/cloudpos/aidl/printer/AidlPrinterListener;)V", "GetPrintQrCode_IIILjava_lang_String_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_Handler:Com.Albetix.Cloudpos.Aidl.Printer.IAidlPrinterInvoker, MelroVio")]
		void PrintQrCode (int gravity, int cellWidth, int eccLevel, string code, global::Com.Albetix.Cloudpos.Aidl.Printer.IAidlPrinterListener listener) ;
		
		/// <java-name>
		/// printRuiQueue
		/// </java-name>
		[global::Android.Runtime.RegisterAttribute ("printRuiQueue", "(Lcom/albetix/cloudpos/aidl/printer/AidlPrinterListener;)V", "GetPrintRuiQueue_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_Handler:Com.Albetix.Cloudpos.Aidl.Printer.IAidlPrinterInvoker, MelroVio")]
		void PrintRuiQueue (global::Com.Albetix.Cloudpos.Aidl.Printer.IAidlPrinterListener listener) ;
		
		/// <java-name>
		/// printText
		/// </java-name>
		[global::Android.Runtime.RegisterAttribute ("printText", "(Ljava/util/List;Lcom/albetix/cloudpos/aidl/printer/AidlPrinterListener;)V", "GetPrintText_Ljava_util_List_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_Handler:Com.Albetix.Cloudpos.Aidl.Printer.IAidlPrinterInvoker, MelroVio")]
		void PrintText (global::System.Collections.Generic.IList<Com.Albetix.Cloudpos.Aidl.Printer.PrintItemObj> printItemObjs, global::Com.Albetix.Cloudpos.Aidl.Printer.IAidlPrinterListener listener) ;
		
		/// <java-name>
		/// resetQueue
		/// </java-name>
		[global::Android.Runtime.RegisterAttribute ("resetQueue", "()Z", "GetResetQueueHandler:Com.Albetix.Cloudpos.Aidl.Printer.IAidlPrinterInvoker, MelroVio")]
		bool ResetQueue () ;
		
		/// <java-name>
		/// setPrinterGray
		/// </java-name>
		[global::Android.Runtime.RegisterAttribute ("setPrinterGray", "(I)V", "GetSetPrinterGray_IHandler:Com.Albetix.Cloudpos.Aidl.Printer.IAidlPrinterInvoker, MelroVio")]
		void SetPrinterGray (int action) ;
		
		/// <java-name>
		/// start
		/// </java-name>
		[global::Android.Runtime.RegisterAttribute ("start", "(Lcom/albetix/cloudpos/aidl/printer/AidlPrinterListener;)V", "GetStart_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_Handler:Com.Albetix.Cloudpos.Aidl.Printer.IAidlPrinterInvoker, MelroVio")]
		void Start (global::Com.Albetix.Cloudpos.Aidl.Printer.IAidlPrinterListener listener) ;

		/// <java-name>
		/// getPrinterState
		/// </java-name>
		int PrinterState {
			// Here Register sits on the getter rather than on a method, because the Java method
			// getPrinterState is exposed as the read-only property PrinterState. Each read goes
			// through this registration to the Java getter with signature "()I". Adding a setter
			// would need its own registered Java method. The connector string must keep naming
			// GetGetPrinterStateHandler on IAidlPrinterInvoker in MelroVio.
			[global::Android.Runtime.Register ("getPrinterState", "()I", "GetGetPrinterStateHandler:Com.Albetix.Cloudpos.Aidl.Printer.IAidlPrinterInvoker, MelroVio")]
			get;
		}
	}
	
	/// <java-name>
	/// com/albetix/cloudpos/aidl/printer/AidlPrinterListener
	/// </java-name>
	[global::Android.Runtime.RegisterAttribute ("com/albetix/cloudpos/aidl/printer/AidlPrinterListener", "", "Com.Albetix.Cloudpos.Aidl.Printer.IAidlPrinterListenerInvoker")]
	public interface IAidlPrinterListener : global::Android.OS.IInterface {
		
		/// <java-name>
		/// onError
		/// </java-name>
		[global::Android.Runtime.RegisterAttribute ("onError", "(I)V", "GetOnError_IHandler:Com.Albetix.Cloudpos.Aidl.Printer.IAidlPrinterListenerInvoker, MelroVio")]
		void OnError (int error) ;
		
		/// <java-name>
		/// onPrintFinish
		/// </java-name>
		[global::Android.Runtime.RegisterAttribute ("onPrintFinish", "()V", "GetOnPrintFinishHandler:Com.Albetix.Cloudpos.Aidl.Printer.IAidlPrinterListenerInvoker, MelroVio")]
		void OnPrintFinish () ;
	}
}
