// Stand-in for the CoenM.ImageHash NuGet package, which NuGet does not serve here: only the
// members that main_loop_class.hash_com calls, written from their descriptions, doing the real
// work with System.Drawing.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;

namespace CoenM.ImageHash
{
    /// <summary>An algorithm that turns a picture into a 64-bit hash.</summary>
    public interface IImageHash
    {
        ulong Hash(Bitmap image);
    }

    public static class ImageHashExtensions
    {
        /// <summary>Decodes the picture in stream and hashes it with hashImplementation.</summary>
        public static ulong Hash(this IImageHash hashImplementation, Stream stream)
        {
            using (Bitmap image = new Bitmap(stream))
            {
                return hashImplementation.Hash(image);
            }
        }

        /// <summary>The picture scaled to width x height, as grey levels [x, y].</summary>
        internal static double[,] Grey(Bitmap image, int width, int height)
        {
            double[,] grey = new double[width, height];
            using (Bitmap small = new Bitmap(width, height))
            {
                using (Graphics g = Graphics.FromImage(small))
                {
                    g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                    g.DrawImage(image, 0, 0, width, height);
                }
                for (int y = 0; y < height; y++)
                {
                    for (int x = 0; x < width; x++)
                    {
                        Color c = small.GetPixel(x, y);
                        grey[x, y] = 0.299 * c.R + 0.587 * c.G + 0.114 * c.B;
                    }
                }
            }
            return grey;
        }

        /// <summary>Bit i of the hash is set where bits(i) is true, for i from 0 to 63.</summary>
        internal static ulong Bits(Func<int, bool> bits)
        {
            ulong hash = 0;
            for (int i = 0; i < 64; i++)
            {
                if (bits(i) == true)
                {
                    hash |= 1UL << i;
                }
            }
            return hash;
        }
    }
}

namespace CoenM.ImageHash.HashAlgorithms
{
    /// <summary>8x8 grey; a bit for each pixel at or above the mean.</summary>
    public class AverageHash : IImageHash
    {
        public ulong Hash(Bitmap image)
        {
            double[,] grey = ImageHashExtensions.Grey(image, 8, 8);
            double mean = grey.Cast<double>().Average();
            return ImageHashExtensions.Bits(i => grey[i % 8, i / 8] >= mean);
        }
    }

    /// <summary>9x8 grey; a bit for each pixel brighter than its right neighbour.</summary>
    public class DifferenceHash : IImageHash
    {
        public ulong Hash(Bitmap image)
        {
            double[,] grey = ImageHashExtensions.Grey(image, 9, 8);
            return ImageHashExtensions.Bits(i => grey[i % 8, i / 8] > grey[i % 8 + 1, i / 8]);
        }
    }

    /// <summary>32x32 grey, a 2-D DCT; a bit for each of its 8x8 lowest frequencies above their median.</summary>
    public class PerceptualHash : IImageHash
    {
        public ulong Hash(Bitmap image)
        {
            double[,] grey = ImageHashExtensions.Grey(image, 32, 32);
            double[] dct = new double[64];
            for (int v = 0; v < 8; v++)
            {
                for (int u = 0; u < 8; u++)
                {
                    double sum = 0;
                    for (int y = 0; y < 32; y++)
                    {
                        for (int x = 0; x < 32; x++)
                        {
                            sum += grey[x, y] * Math.Cos((2 * x + 1) * u * Math.PI / 64) * Math.Cos((2 * y + 1) * v * Math.PI / 64);
                        }
                    }
                    dct[v * 8 + u] = sum;
                }
            }
            double[] sorted = dct.OrderBy(d => d).ToArray();
            double median = (sorted[31] + sorted[32]) / 2;
            return ImageHashExtensions.Bits(i => dct[i] > median);
        }
    }
}
