// Stand-in for the Windows shell's thumbnail (IShellItemImageFactory), which is not here:
// Debian's ffmpeg renders one frame of the video with its thumbnail filter instead.
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;

namespace file_touroku
{
    public enum ThumbnailOptions
    {
        None
    }

    public static class WindowsThumbnailProvider
    {
        /// <summary>
        /// A frame of the video at fileName, scaled to fit width x height with its aspect kept.
        /// Throws when ffmpeg makes no image.
        /// </summary>
        public static Bitmap GetThumbnail(string fileName, int width, int height, ThumbnailOptions options)
        {
            string tmp_png = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString() + ".png");
            try
            {
                ProcessStartInfo psi = new ProcessStartInfo("ffmpeg",
                    "-nostdin -v error -i \"" + fileName + "\" -vf \"thumbnail,scale=" + width + ":" + height +
                    ":force_original_aspect_ratio=decrease\" -frames:v 1 \"" + tmp_png + "\"");
                psi.UseShellExecute = false;
                using (Process p = Process.Start(psi))
                {
                    p.WaitForExit();
                }

                if (File.Exists(tmp_png) == false)
                {
                    throw new FileNotFoundException("サムネイルを作れませんでした：" + fileName);
                }

                using (Image image = Image.FromFile(tmp_png))
                {
                    return new Bitmap(image);
                }
            }
            finally
            {
                File.Delete(tmp_png);
            }
        }
    }
}
