/*
 * Empty coclass interface sharing its GUID with CameraSafetyTestClass, which carries the
 * ICameraSafetyTest methods.
 */
using System;
using System.Runtime.InteropServices;
using System.Reflection;
namespace IomLegacyRCW
{
	[ComImport]
	[Guid("04BE4888-B499-496C-B023-F058E80A1161")]
	[DefaultMember("_default")]
	[TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FAppObject | TypeLibTypeFlags.FHidden)]
	public interface CameraSafetyTest
	{
	}
}
