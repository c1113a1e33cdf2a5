// Stand-in for the host program's SDK (namespace Prinovik.ImageAnalyzer.Data): not the host's
// own code, only the members that the plug-ins call, so that they build and run without the host.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace Prinovik.ImageAnalyzer.Data
{
    /// <summary>Base of every filter's arguments.</summary>
    [Serializable]
    public class FilterArgs
    {
    }

    /// <summary>Names the arguments class of a filter; the host creates it.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class ArgsTypeAttribute : Attribute
    {
        public ArgsTypeAttribute(Type type)
        {
            this.Type = type;
        }

        public Type Type { get; private set; }
    }

    /// <summary>Base of every filter: the host runs it with Execute and ends it with Complete.</summary>
    public abstract class Filter
    {
        /// <summary>Raised by ReportProgress; the host listens to it.</summary>
        public event ProgressChangedEventHandler ProgressChanged;

        public Image[] Execute(FilterArgs args, Image[] data)
        {
            return this.Process(args, data);
        }

        protected abstract Image[] Process(FilterArgs args, Image[] data);

        protected void ReportProgress(int percent)
        {
            this.ProgressChanged?.Invoke(this, new ProgressChangedEventArgs(percent, null));
        }

        /// <summary>Called by the host on every filter once the run has ended, with its error or null.</summary>
        public virtual void Complete(Exception error)
        {
        }
    }

    /// <summary>Locks a bitmap as 32bpp ARGB for pixel access; Dispose unlocks it.</summary>
    public class Bitmap32bppArgb : IDisposable
    {
        readonly BitmapData data;

        public Bitmap32bppArgb(Bitmap bitmap)
        {
            this.Bitmap = bitmap;
            this.data = bitmap.LockBits(new Rectangle(Point.Empty, bitmap.Size), ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
        }

        public Bitmap Bitmap { get; private set; }

        public Color GetPixel(int x, int y)
        {
            return Color.FromArgb(Marshal.ReadInt32(this.data.Scan0, y * this.data.Stride + x * 4));
        }

        public void SetPixel(int x, int y, Color color)
        {
            Marshal.WriteInt32(this.data.Scan0, y * this.data.Stride + x * 4, color.ToArgb());
        }

        public void Dispose()
        {
            this.Bitmap.UnlockBits(this.data);
        }
    }
}
