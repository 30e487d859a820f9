/*
 * COM-imported class whose methods forward through the runtime to an object's ICameraSafetyTest
 * interface; constructing it creates that object by the GUID below, which its empty coclass
 * interface shares.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace IomLegacyRCW
{
	[ComImport]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("04BE4888-B499-496C-B023-F058E80A1161")]
	public class CameraSafetyTestClass : ICameraSafetyTest, CameraSafetyTest
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void DisableSimulatedSafetyConfirmations();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void SimulateSafetyConfirmation();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void SimulateSafetyViolation();
	}
}
