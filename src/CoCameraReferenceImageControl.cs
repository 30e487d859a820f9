/*
 * Empty coclass interface sharing CoCameraReferenceImageControlClass's GUID and members.
 */
using System;
using System.Runtime.InteropServices;
namespace IomLegacyRCW
{
	[ComImport]
	[Guid("B65CD6FE-E2BD-4405-96D9-BEE3E0ED0953")]
	public interface CoCameraReferenceImageControl
	{
	}
}
