/*
 * Declares the C# binding for a Java contactless-card service. Every member is registered by Java
 * name and JNI signature to a handler on IAidlRFCardInvoker. Block operations take the block
 * address as an sbyte, because the Java side uses a signed byte. A block numbered 200 is therefore
 * passed as (sbyte)200, which is -56. Read operations come in two shapes. ReadBlock and
 * ReadBlockMT receive a caller-supplied array and return an int. ReadBlockX returns the block data
 * directly. Auth takes a mode, a block address, a key and the card's snr bytes, and AddValue and
 * ReduceValue pair a block address with a value array. Card presence and type are exposed as the
 * read-only properties IsExist and CardType, next to the separate int-returning IsExistMT method.
 */
#pragma warning disable 1591

namespace Com.Albetix.Cloudpos.Aidl.Rfcard
{
	/// <java-name>
	/// com/albetix/cloudpos/aidl/rfcard/AidlRFCard
	/// </java-name>
	[global::Android.Runtime.RegisterAttribute ("com/albetix/cloudpos/aidl/rfcard/AidlRFCard", "", "Com.Albetix.Cloudpos.Aidl.Rfcard.IAidlRFCardInvoker")]
	public interface IAidlRFCard : global::Android.OS.IInterface {
		
		/// <java-name>
		/// activateTypeAOrIDCard
		/// </java-name>
		[global::Android.Runtime.RegisterAttribute ("activateTypeAOrIDCard", "(I)[B", "GetActivateTypeAOrIDCard_IHandler:Com.Albetix.Cloudpos.Aidl.Rfcard.IAidlRFCardInvoker, MelroVio")]
		byte[] ActivateTypeAOrIDCard (int slexType) ;
		
		/// <java-name>
		/// addValue
		/// </java-name>
		[global::Android.Runtime.RegisterAttribute ("addValue", "(B[B)I", "GetAddValue_BarrayBHandler:Com.Albetix.Cloudpos.Aidl.Rfcard.IAidlRFCardInvoker, MelroVio")]
		int AddValue (sbyte blockAddr, byte[] value) ;
		
		/// <java-name>
		/// apduComm
		/// </java-name>
		[global::Android.Runtime.RegisterAttribute ("apduComm", "([B)[B", "GetApduComm_arrayBHandler:Com.Albetix.Cloudpos.Aidl.Rfcard.IAidlRFCardInvoker, MelroVio")]
		byte[] ApduComm (byte[] cmdBuf) ;
		
		/// <java-name>
		/// auth
		/// </java-name>
		[global::Android.Runtime.RegisterAttribute ("auth", "(IB[B[B)I", "GetAuth_IBarrayBarrayBHandler:Com.Albetix.Cloudpos.Aidl.Rfcard.IAidlRFCardInvoker, MelroVio")]
		int Auth (int authMode, sbyte blockAddr, byte[] key, byte[] snr) ;
		
		/// <java-name>
		/// close
		/// </java-name>
		[global::Android.Runtime.RegisterAttribute ("close", "()Z", "GetCloseHandler:Com.Albetix.Cloudpos.Aidl.Rfcard.IAidlRFCardInvoker, MelroVio")]
		bool Close () ;
		
		/// <java-name>
		/// getATQA
		/// </java-name>
		[global::Android.Runtime.RegisterAttribute ("getATQA", "()[B", "GetGetATQAHandler:Com.Albetix.Cloudpos.Aidl.Rfcard.IAidlRFCardInvoker, MelroVio")]
		byte[] GetATQA () ;
		
		/// <java-name>
		/// getCardCode
		/// </java-name>
		[global::Android.Runtime.RegisterAttribute ("getCardCode", "()[B", "GetGetCardCodeHandler:Com.Albetix.Cloudpos.Aidl.Rfcard.IAidlRFCardInvoker, MelroVio")]
		byte[] GetCardCode () ;
		
		/// <java-name>
		/// halt
		/// </java-name>
		[global::Android.Runtime.RegisterAttribute ("halt", "()I", "GetHaltHandler:Com.Albetix.Cloudpos.Aidl.Rfcard.IAidlRFCardInvoker, MelroVio")]
		int Halt () ;
		
		/// <java-name>
		/// isExistMT
		/// </java-name>
		[global::Android.Runtime.RegisterAttribute ("isExistMT", "()I", "GetIsExistMTHandler:Com.Albetix.Cloudpos.Aidl.Rfcard.IAidlRFCardInvoker, MelroVio")]
		int IsExistMT () ;
		
		/// <java-name>
		/// open
		/// </java-name>
		[global::Android.Runtime.RegisterAttribute ("open", "()Z", "GetOpenHandler:Com.Albetix.Cloudpos.Aidl.Rfcard.IAidlRFCardInvoker, MelroVio")]
		bool Open () ;
		
		/// <java-name>
		/// readBlock
		/// </java-name>
		[global::Android.Runtime.RegisterAttribute ("readBlock", "(B[B)I", "GetReadBlock_BarrayBHandler:Com.Albetix.Cloudpos.Aidl.Rfcard.IAidlRFCardInvoker, MelroVio")]
		int ReadBlock (sbyte blockAddr, byte[] blockData) ;
		
		/// <java-name>
		/// readBlockMT
		/// </java-name>
		[global::Android.Runtime.RegisterAttribute ("readBlockMT", "(B[B)I", "GetReadBlockMT_BarrayBHandler:Com.Albetix.Cloudpos.Aidl.Rfcard.IAidlRFCardInvoker, MelroVio")]
		int ReadBlockMT (sbyte blockAddr, byte[] blockData) ;
		
		/// <java-name>
		/// readBlockX
		/// </java-name>
		[global::Android.Runtime.RegisterAttribute ("readBlockX", "(B)[B", "GetReadBlockX_BHandler:Com.Albetix.Cloudpos.Aidl.Rfcard.IAidlRFCardInvoker, MelroVio")]
		byte[] ReadBlockX (sbyte blockAddr) ;
		
		/// <java-name>
		/// reduceValue
		/// </java-name>
		[global::Android.Runtime.RegisterAttribute ("reduceValue", "(B[B)I", "GetReduceValue_BarrayBHandler:Com.Albetix.Cloudpos.Aidl.Rfcard.IAidlRFCardInvoker, MelroVio")]
		int ReduceValue (sbyte blockAddr, byte[] value) ;
		
		/// <java-name>
		/// reset
		/// </java-name>
		[global::Android.Runtime.RegisterAttribute ("reset", "(I)[B", "GetReset_IHandler:Com.Albetix.Cloudpos.Aidl.Rfcard.IAidlRFCardInvoker, MelroVio")]
		byte[] Reset (int slex) ;
		
		/// <java-name>
		/// writeBlock
		/// </java-name>
		[global::Android.Runtime.RegisterAttribute ("writeBlock", "(B[B)I", "GetWriteBlock_BarrayBHandler:Com.Albetix.Cloudpos.Aidl.Rfcard.IAidlRFCardInvoker, MelroVio")]
		int WriteBlock (sbyte blockAddr, byte[] blockData) ;

		/// <java-name>
		/// getCardType
		/// </java-name>
		int CardType {
			// The property takes its value from the Java getter getCardType with signature "()I",
			// a Java int with no arguments. The C# name drops the "get" prefix, while the
			// connector still reads "GetGetCardTypeHandler". Renaming the property does not need
			// the string to change, but the registered Java name and handler must stay as written.
			[global::Android.Runtime.Register ("getCardType", "()I", "GetGetCardTypeHandler:Com.Albetix.Cloudpos.Aidl.Rfcard.IAidlRFCardInvoker, MelroVio")]
			get;
		}
		
		/// <java-name>
		/// isExist
		/// </java-name>
		bool IsExist {
			// The property is bound to the Java method isExist with signature "()Z", so the Java
			// boolean surfaces as a C# bool. IsExistMT is a separate method with signature "()I"
			// that returns an int, so the two presence checks cannot be used interchangeably.
			[global::Android.Runtime.Register ("isExist", "()Z", "GetIsExistHandler:Com.Albetix.Cloudpos.Aidl.Rfcard.IAidlRFCardInvoker, MelroVio")]
			get;
		}
	}
}
