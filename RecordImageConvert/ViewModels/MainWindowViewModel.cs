/*
 * Drives the main window: the user picks a .264 file, and the convert command then validates it,
 * asks for an output .mp4 path and hands both paths to Model for conversion. SelectedPath carries
 * the chosen file from the open step to the convert step. Success and errors are reported through
 * a dialog view model sent to the view by the Livet messenger. Conversion runs on the calling
 * thread, so the window is unresponsive until it returns.
 */
using Livet;
using Livet.Commands;
using Livet.Messaging;
using Livet.Messaging.Windows;
using RecordImageConvert.Models;
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace RecordImageConvert.ViewModels
{
    public class MainWindowViewModel : ViewModel
    {
        /// <summary>
        /// 初期化処理
        /// </summary>
        public void Initialize()
        {
        }

        /// <summary>
        /// バージョン番号
        /// </summary>
        public string Version
        {
            get
            {
                var ver = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);
                return String.Format("Ver:{0}.{1}", ver.FileMajorPart, ver.FileMinorPart);
            }
        }

        // 選択したファイルのパス
        private string _selectedPath;

        /// <summary>
        /// 選択したファイルのパスを取得・設定する。
        /// </summary>
        public string SelectedPath
        {
            get
            {
                return _selectedPath;
            }
            set
            {
                _selectedPath = value;
                RaisePropertyChanged("SelectedPath");
            }
        }

        /// <summary>
        /// OpenFileCommand用フィールド
        /// </summary>
        private ViewModelCommand _OpenFileCommand;

        /// <summary>
        /// OpenFileCommand ファイルを開くボタン
        /// </summary>
        public ViewModelCommand OpenFileCommand
        {
            get
            {
                if (_OpenFileCommand == null)
                    _OpenFileCommand = new ViewModelCommand(OpenFile);
                return _OpenFileCommand;
            }
        }

        /// <summary>
        /// 開くメソッド　変換元ファイルを開く
        /// </summary>
        public void OpenFile()
        {
            // ファイル選択ダイアログ オープン
            var ofd = new OpenFileDialog()
            {
                Filter = "264 Files|*.264|All Files|*.*",
                RestoreDirectory = true
            };

            DialogResult dialogResult = ofd.ShowDialog();
            if (dialogResult == DialogResult.OK)
            {
                SelectedPath = ofd.FileName;
            }
        }

        /// <summary>
        /// ConvertCommand用フィールド
        /// </summary>
        private ViewModelCommand _ConvertCommand;

        /// <summary>
        /// ConvertCommand　変換コマンド
        /// </summary>
        public ViewModelCommand ConvertCommand
        {
            get
            {
                if (_ConvertCommand == null)
                    _ConvertCommand = new ViewModelCommand(Convert);
                return _ConvertCommand;
            }
        }


        /// <summary>
        /// 変換メソッド　
        /// </summary>
        public void Convert()
        {
            try
            {
                // Check throws on an invalid source, so the save dialog is skipped and the message
                // is shown by the catch below.
                Check();

                // ファイル選択ダイアログ セーブ
                var sfd = new SaveFileDialog()
                {
                    Filter = "mp4 Files|*.mp4|All Files|*.*",
                    OverwritePrompt = true,
                    FileName = Path.GetFileNameWithoutExtension(_selectedPath) + ".mp4"
                };

                // ファイル選択ダイアログ表示
                DialogResult dialogResult = sfd.ShowDialog();
                // If the save dialog is cancelled, nothing is converted and no message is shown.
                if (dialogResult == DialogResult.OK)
                {

                    //マウスカーソルを待機カーソルにする
                    Cursor prevCursor = Cursor.Current;
                    // The wait cursor covers only the synchronous conversion; if it throws, the
                    // restore below is skipped and the catch shows the error instead.
                    Cursor.Current = Cursors.WaitCursor;

                    string fileMp4 = sfd.FileName;

                    Model model = new Model();
                    // Model throws when ffmpeg returns a non-zero exit code or the output file is
                    // missing; those messages reach the user through the catch.
                    model.RecordImageConvert(_selectedPath, fileMp4);

                    //マウスカーソルを元に戻す
                    Cursor.Current = prevCursor;

                    ShowMessage(String.Format("{0} is compiled.", fileMp4), "Conversion Complete");
                }
            }
            catch (Exception ex)
            {
                // Any exception from validation, the dialogs or the conversion ends here, and its
                // message becomes the error dialog's text.
                ShowMessage(ex.Message, "Error");
            }
        }

        /// <summary>
        /// ファイルの有効性チェック
        /// </summary>
        public void Check()
        {
            // An unset path also fails here, since File.Exists returns false for null.
            if (File.Exists(_selectedPath) == false)
            {
                throw new System.Exception("Conversion Source File is not available.");
            }

            // The match is case-sensitive and anchored at the end, so "clip.264" passes while
            // "clip.264.bak" and "CLIP.264" fail.
            string patternstr = @"\.264$";

            if (Regex.IsMatch(_selectedPath, patternstr) == false)
            {
                throw new System.Exception("The File Format is different.");
            }
        }
        #region ダイアログを表示する処理


        /// <summary>
        /// ダイアログを表示する処理
        /// </summary>
        /// <param name="message"></param>
        /// <param name="title"></param>
        public void ShowMessage(string message, string title)
        {
            // The dialog view model is passed to the view under the key "ShowDialogCommand" and
            // disposed when the using block ends, after Raise returns.
            using (DialogViewModel dialogViewModel = new DialogViewModel(message, title))
            {
                // ダイアログ
                Messenger.Raise(new TransitionMessage(dialogViewModel, "ShowDialogCommand"));
            }
        }
        #endregion
    }
}
