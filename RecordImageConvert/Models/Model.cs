using System;
using System.Diagnostics;
using System.IO;

namespace RecordImageConvert.Models
{
    public class Model : Livet.NotificationObject
    {
        /// <summary>
        /// フレームレート
        /// </summary>
        private const int FPS = 15;

        /// <summary>
        /// ffpmegフォルダ
        /// </summary>
        private const string FFMPEG_EXEC = @"Codec\ffmpeg.exe";

        /// <summary>
        /// 画像ファイル(264)のMP4ビデオ変換のコンバート処理
        /// </summary>
        /// <param name="fileH264"></param>
        /// <param name="fileMp4"></param>
        public void RecordImageConvert(string fileH264, string fileMp4)
        {
            try
            {
                // BaseDirectory ends with a separator, so GetDirectoryName only strips that
                // trailing separator and yields the application folder itself, not its parent.
                String CurrentDir = Path.GetDirectoryName(AppDomain.CurrentDomain.BaseDirectory);

                string strffmpegFilePath = Path.Combine(CurrentDir, FFMPEG_EXEC);

                using (System.Diagnostics.Process CommandExec = new System.Diagnostics.Process())
                {

                    // Process実行オブジェクトの初期化
                    CommandExec.StartInfo.FileName = strffmpegFilePath;
                    // The -r option sits before -i, so it sets the input rate of the raw stream,
                    // which carries no timing of its own; -y lets ffmpeg overwrite, as the save
                    // dialog has already asked.
                    CommandExec.StartInfo.Arguments = string.Format("-f h264 -r {0} -i \"{1}\" -y -an -q:v 1 -pix_fmt yuvj420p -f mp4 \"{2}\"", FPS, fileH264, fileMp4);

                    CommandExec.StartInfo.CreateNoWindow = true;
                    CommandExec.StartInfo.UseShellExecute = false;

                    CommandExec.Start();
                    // Waits with no timeout, so the UI thread blocks until ffmpeg exits; a non-zero
                    // exit code is a failed conversion.
                    CommandExec.WaitForExit();
                    if (CommandExec.ExitCode != 0)
                    {
                        throw new System.Exception("ファイル変換に失敗しました。");
                    }
                }


                // ffmpeg exited with success; the output must also exist.
                if (File.Exists(fileMp4) == false)
                {
                    throw new System.Exception("ファイル変換に失敗しました。");
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
