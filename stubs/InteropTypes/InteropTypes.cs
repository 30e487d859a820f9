// Stand-in for the other interop assemblies that IomLegacyRCW names (Fei.Imaging.gen,
// Rendario.Imaging.gen, Rendario.Imaging.gen.Pipeline, Rendario.Common.gen,
// IomAcquisitionLegacyRCW, IomAcquisitionCameraRCW), which can't be had here. It holds only the
// types that the library uses, empty.
namespace Fei.Imaging.gen
{
    public interface IRawImage2
    {
    }
}

namespace Rendario.Imaging.gen
{
    public interface IRawImage2
    {
    }
}

namespace Rendario.Imaging.gen.Pipeline
{
    public interface IPipelineSource
    {
    }
}

namespace Rendario.Common.gen
{
    public interface CoordinateFloat
    {
    }

    public interface RectangleInt
    {
    }
}

namespace IomAcquisitionLegacyRCW
{
    public enum enDetector
    {
    }

    public enum enDetectorType
    {
    }
}

namespace IomAcquisitionCameraRCW
{
    public enum enCameraLocation
    {
    }
}
