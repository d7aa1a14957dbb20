/*
 * Holds the title and message for a dialog and exposes a command that asks the view to close it. A
 * caller builds it with the two-argument constructor. The view then binds Title, Message and
 * CloseCommand. The setters raise change notifications, so later edits reach the bound view.
 * Closing goes through the Livet messenger, so the view must react to a close window action
 * message keyed "Close".
 */
using Livet;
using Livet.Commands;
using Livet.Messaging;
using Livet.Messaging.Windows;
using RecordImageConvert.Models;

namespace RecordImageConvert.ViewModels
{
    public class DialogViewModel : ViewModel
    {
        /// タイトル
        private string _title;

        /// ダイアログの表示メッセージ
        private string _message;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DialogViewModel()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="message">メッセージ</param>
        /// <param name="title">タイトル</param>
        public DialogViewModel(string message, string title)
        {
            _title = title;
            _message = message;
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        public void Initialize()
        {
        }
        #region Title getter setter

        /// <summary>
        /// タイトルを取得・設定する。
        /// </summary>
        public string Title
        {
            get
            {
                return _title;
            }

            set
            {
                _title = value;
                RaisePropertyChanged("Title");
            }
        }
        #endregion

        /// <summary>
        /// プロパティ Message の getter setter
        /// </summary>
        public string Message
        {
            get
            {
                return _message;
            }

            set
            {
                _message = value;
                RaisePropertyChanged("Message");
            }
        }

        /// <summary>
        /// CloseCommand用フィールド
        /// </summary>
        private ViewModelCommand _CloseCommand;

        /// <summary>
        /// CloseCommand Windowを閉じる
        /// </summary>
        public ViewModelCommand CloseCommand
        {
            get
             {
                // The command is created on first read and then reused, so every binding sees the
                // same instance.
                if (_CloseCommand == null)
                    _CloseCommand = new ViewModelCommand(Close);
                return _CloseCommand;
             }
        }


        /// <summary>
        /// 閉じる 閉じるコマンドで呼ばれるメソッド
        /// </summary>
        public void Close()
        {
            // The view model does not close the window itself; the view must listen for the key
            // "Close" to carry out the action.
            Messenger.Raise(new WindowActionMessage(WindowAction.Close, "Close"));
        }
    }
}
