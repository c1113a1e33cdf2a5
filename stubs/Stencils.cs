// Stand-in for the host program's SDK (namespace Prinovik.ImageAnalyzer.Data.Stencils): not the
// host's own code, only the base classes that the plug-ins derive from.
using System;
using System.Drawing;

namespace Prinovik.ImageAnalyzer.Data.Stencils
{
    /// <summary>A filter that makes images from its arguments alone.</summary>
    public abstract class Reader : Filter
    {
        protected override Image[] Process(FilterArgs args, Image[] data)
        {
            return this.Read(args);
        }

        protected abstract Image[] Read(FilterArgs args);
    }

    /// <summary>A filter that stores the images and hands them on.</summary>
    public abstract class Writer : Filter
    {
        protected override Image[] Process(FilterArgs args, Image[] data)
        {
            this.Write(args, data);
            return data;
        }

        protected abstract void Write(FilterArgs args, Image[] data);
    }

    [Serializable]
    public class ViewerArgs : FilterArgs
    {
    }

    /// <summary>A filter that shows the images and hands them on.</summary>
    public abstract class Viewer : Filter
    {
        protected override Image[] Process(FilterArgs args, Image[] data)
        {
            this.View((ViewerArgs)args, data);
            return data;
        }

        protected abstract void View(ViewerArgs args, Image[] data);
    }
}
