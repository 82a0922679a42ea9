// Stand-in for the Managed DirectX renderer: the Direct3D enumerations the designer's 3D view
// names, with only the members it uses (values as in Direct3D 9).
using System;

namespace Microsoft.DirectX.Direct3D{
	public enum DeviceType{ Hardware = 1, Reference = 2 }

	[Flags]
	public enum CreateFlags{ FpuPreserve = 0x02, SoftwareVertexProcessing = 0x20, HardwareVertexProcessing = 0x40 }

	public enum SwapEffect{ Discard = 1 }

	public enum DepthFormat{ D16 = 80 }

	public enum Format{ Unknown = 0 }

	public enum MultiSampleType{ None = 0 }

	public enum PresentInterval{ Default = 0 }

	[Flags]
	public enum PresentFlag{ }

	public enum Blend{ SourceAlpha = 5, InvSourceAlpha = 6 }

	public enum FillMode{ Solid = 3 }

	public enum Cull{ None = 1 }

	public enum Pool{ Managed = 1 }

	[Flags]
	public enum Usage{ }

	[Flags]
	public enum VertexFormats{ }

	[Flags]
	public enum ClearFlags{ Target = 1, ZBuffer = 2 }

	public enum PrimitiveType{ LineList = 2, TriangleList = 4 }

	[Flags]
	public enum LockFlags{ None = 0 }

	public enum ResultCode{ DeviceLost = unchecked((int)0x88760868), DeviceNotReset = unchecked((int)0x88760869) }
}
