using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Drawing.Design;
using System.Security;
namespace IomLegacyRCW
{
	/// <summary>
	/// Test hook for safety checks. Declared IUnknown-based, so calls use the vtable and the three
	/// methods must keep this order and these signatures.
	/// </summary>
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FHidden)]
	[Guid("04BE4887-B499-496C-B023-F058E80A1161")]
	public interface ICameraSafetyTest
	{
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void DisableSimulatedSafetyConfirmations();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void SimulateSafetyConfirmation();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void SimulateSafetyViolation();
	}
}
