/*
 * Drives the advanced-settings dialog, where the selected tree node decides which settings page is
 * shown. InitializeFunction builds one page view model per feature, passing each the same
 * AdvancedSettingsModel. It then shows either the page for the tree node given to the constructor
 * or a default page. Later selections arrive through SelectedItemChangedCMD and go to changeTree,
 * which maps the node's Name to a page property, or for category nodes to a Select… method that
 * picks a page based on device capabilities and model flags, and stores the result in CURRENTPAGE
 * so the view can swap its content. The Visibility properties read MainWindow.s_DlgParam.deviceCap
 * on every get, so nodes for unsupported features can be collapsed. Initialize must run before
 * changeTree or HANDLE is used, because every page property is null until then.
 */
using System;
using Livet;
using System.Windows.Controls;
using Livet.Commands;
using TwDsUi.Models;
using TwDsUi.Views;
using TwDsUi.ViewModels.AdvControlsVM;
using System.Windows;

namespace TwDsUi.ViewModels
{
    public class AdvancedSettingsVM : Livet.ViewModel
    {
        /// <summary>
        /// Shared model handed to every page view model in InitializeFunction; assigning a new
        /// instance after Initialize does not reach pages already built, since they were given the
        /// earlier instance.
        /// </summary>
        public AdvancedSettingsModel model { get; set; }
        /// <summary>
        /// Write-only property that forwards the value to the color-drop page; COLORDROP is null
        /// until InitializeFunction runs, so setting HANDLE before Initialize throws a
        /// NullReferenceException.
        /// </summary>
        public IntPtr HANDLE
        {
            set
            {
                COLORDROP.handle = value;
            }
        }
        /// <summary>
        /// Tree node to open first, read only by InitializeFunction; when null the dialog starts on
        /// whatever SelectInitializePage picks.
        /// </summary>
        TreeViewItem item;
        /// <summary>
        /// Only stores its arguments; no page exists and CURRENTPAGE stays null until Initialize is
        /// called.
        /// </summary>
        public AdvancedSettingsVM(AdvancedSettingsModel model, TreeViewItem item)
        {
            this.model = model;
            this.item = item;
        }
        /// <summary>
        /// Builds every page and chooses the first one; calling it a second time replaces all page
        /// instances with fresh ones and raises a change notification for each property.
        /// </summary>
        public void Initialize()
        {
            InitializeFunction();
        }
        #region SelectedItemChangedCommand
        /// <summary>
        /// Backing field for the lazily created command; stays null until the command is first
        /// read.
        /// </summary>
        private ListenerCommand<TreeViewItem> _SelectedItemChangedCMD;
        public ListenerCommand<TreeViewItem> SelectedItemChangedCMD
        {
            get
            {
                // The command is created on the first read and the same instance is returned
                // afterwards, so every binding shares one command object wired to changeTree.
                if (_SelectedItemChangedCMD == null)
                {
                    _SelectedItemChangedCMD = new ListenerCommand<TreeViewItem>(changeTree);
                }
                return _SelectedItemChangedCMD;
            }
        }
        /// <summary>
        /// Maps a tree node to the page to display, using the node's Name as the key; the mapped
        /// page instances must already exist, which InitializeFunction ensures by creating them
        /// before its own call here.
        /// </summary>
        private void changeTree(TreeViewItem item)
        {
            // Logs the "Select:" prefix plus the node name before switching; a null item throws
            // here, since item.Name is read before any other check.
            TwUiLog.Logger.Write("Select:" + item.Name);
            // A C# string switch compares with exact, case-sensitive matching, so a node whose
            // Name differs only in case from a label falls to the default branch.
            switch (item.Name)
            {
                // Category nodes such as this one do not own a page; they resolve through a
                // selector method that picks a page from device capabilities and model flags.
                case "DocumentCorrection":
                    CURRENTPAGE = SelectInitializePage();
                    break;
                // Resolves through the same selector as DocumentCorrection, so both nodes open the
                // same page for a given device.
                case "PaPerDetection":
                    CURRENTPAGE = SelectInitializePage();
                    break;
                // Cropping is the combined page that SelectInitializePage prefers when
                // IsSupportedCropping is true.
                case "Cropping":
                    CURRENTPAGE = Cropping;
                    break;
                // Paired names such as AutoDeskew and AutoDeskew2 map to one shared instance, so
                // settings edited through either node act on the same view model.
                case "AutoDeskew":
                case "AutoDeskew2":
                    CURRENTPAGE = AUTODESKEW;
                    break;
                case "DetectEndOfPage":
                    CURRENTPAGE = DETECTENDOFPAGE;
                    break;
                case "EdgeCut":
                    CURRENTPAGE = EDGECUT;
                    break;
                case "AutoImageRotation":
                case "AutoImageRotation2":
                    CURRENTPAGE = IMAGEROTATION;
                    break;
                case "RotateImage":
                case "RotateImage2":
                    CURRENTPAGE = this.ROTATEIMAGE;
                    break;
                case "EdgeFill":
                case "EdgeFill2":
                    CURRENTPAGE = EDGEFILL;
                    break;
                case "PunchHoleRemove":
                case "PunchHoleRemove2":
                    CURRENTPAGE = PUNCHHOLEREMOVE;
                    break;
                case "AutoColorLevel":
                case "AutoColorLevel2":
                    CURRENTPAGE = COLORLEVEL;
                    break;
                case "BlankRemoval":
                case "BlankRemoval2":
                    CURRENTPAGE = BlankRemoval;
                    break;
                // Both image-quality category nodes go through SelectImageQualityPage; for
                // example, with the model flag true and gray tone supported, the flag rules out
                // MONOSETTING and the result is GRAYSCALEADJUSTMENT.
                case "ImageQuality":
                case "ImageQuality2":
                    CURRENTPAGE = SelectImageQualityPage();
                    break;
                case "GrayContrast":
                case "GrayContrast2":
                    CURRENTPAGE = GRAYSCALEADJUSTMENT;
                    break;
                case "ColorTone":
                case "ColorTone2":
                    CURRENTPAGE = ColorTone;
                    break;
                case "Smoothing":
                case "Smoothing2":
                    CURRENTPAGE = SMOOTHING;
                    break;
                case "DropOutColor":
                case "DropOutColor2":
                    CURRENTPAGE = COLORDROP;
                    break;
                case "EdgeEmphasis":
                case "EdgeEmphasis2":
                    CURRENTPAGE = EDGEEMPHASIS;
                    break;
                case "ReduceNoise":
                case "ReduceNoise2":
                    CURRENTPAGE = REDUCENOISE;
                    break;
                // Only one name maps here, unlike most pairs; SelectBWImageQualityPage returns
                // MONOSETTING when manual threshold is supported and CharacterCorrection
                // otherwise.
                case "BWImageQuality":
                    CURRENTPAGE = SelectBWImageQualityPage();
                    break;
                case "MonoSetting":
                case "MonoSetting2":
                    CURRENTPAGE = MONOSETTING;
                    break;
                // CharacterCorrection has only a single node name; its node's visibility requires
                // both thick text and dot text combine support.
                case "CharacterCorrection":
                    CURRENTPAGE = CharacterCorrection;
                    break;
                case "ThickDotEdge":
                case "ThickDotEdge2":
                    CURRENTPAGE = THICKDOTEDGE;
                    break;
                case "BlurredCharacterCorrection":
                case "BlurredCharacterCorrection2":
                    CURRENTPAGE = BLURREDCHARACTER;
                    break;
                case "DustRemoval":
                case "DustRemoval2":
                    CURRENTPAGE = DUSTREMOVAL;
                    break;
                case "LineRemove":
                case "LineRemove2":
                    CURRENTPAGE = LINEREMOVE;
                    break;
                // Two different category names share the feed-control selector, so both resolve to
                // the same page.
                case "FeedControl":
                case "PageControl":
                    CURRENTPAGE = SelectFeedControlPage();
                    break;
                case "Carriersheet":
                case "Carriersheet2":
                    CURRENTPAGE = CARRIERSHEET;
                    break;
                case "PlasticCard":
                case "PlasticCard2":
                    CURRENTPAGE = PLASTICCARD;
                    break;
                case "xferCount":
                case "xferCount2":
                    CURRENTPAGE = XFERCOUNT;
                    break;
                case "ContinuousScan":
                case "ContinuousScan2":
                    CURRENTPAGE = CONTINUOUSSCAN;
                    break;
                case "MultifeedDetect":
                case "MultifeedDetect2":
                    CURRENTPAGE = MULTIFEEDDETECT;
                    break;
                // QuietMode has no paired "2" name, unlike the neighbouring feed-related nodes.
                case "QuietMode":
                    CURRENTPAGE = QUIETMODE;
                    break;
                // Label order inside a C# switch does not affect matching, so default applies only
                // when no label matches, and "Recognition" below still reaches BarcodeDetection
                // even though it appears after default.
                default:
                    CURRENTPAGE = SelectInitializePage();
                    break;
                // Both names open the same barcode page instance.
                case "Recognition":
                case "BarcodeDetection":
                    CURRENTPAGE = BarcodeDetection;
                    break;
            }
        }
        #endregion

        /// <summary>
        /// ページ管理
        /// </summary>
        #region 表示しているページ
        /// <summary>
        /// 表示しているページ
        /// </summary>
        private PageVM _CURRENTPAGE;

        /// <summary>
        /// 表示しているページ
        /// </summary>
        public PageVM CURRENTPAGE
        {
            // Holds the page the view shows; it is null until InitializeFunction assigns the first
            // page.
            get { return _CURRENTPAGE; }
            set
            {
                // Reassigning the same instance returns early without notifying; for example,
                // selecting AutoDeskew and then AutoDeskew2 raises no second change event, because
                // both resolve to AUTODESKEW.
                if (_CURRENTPAGE == value)
                    return;
                _CURRENTPAGE = value;
                // The property name string must match CURRENTPAGE exactly, or bound views will not
                // refresh when the page changes.
                RaisePropertyChanged("CURRENTPAGE");
            }
        }
        #endregion

        /// <summary>
        /// ページ生成
        /// </summary>
        #region 原稿の切出しページ
        /// <summary>
        /// 原稿の切出しページ
        /// </summary>
        private TwDsUi.ViewModels.AdvControlsVM.CroppingVM _Cropping;

        /// <summary>
        /// 原稿の切出しページ
        /// </summary>
        public TwDsUi.ViewModels.AdvControlsVM.CroppingVM Cropping
        {
            // Built once in InitializeFunction; it is reached from the Cropping node directly, or
            // from SelectInitializePage when IsSupportedCropping is true.
            get { return _Cropping; }
            set
            {
                // Same guard pattern as CURRENTPAGE: assigning the instance already held skips the
                // change notification.
                if (_Cropping == value)
                    return;
                _Cropping = value;
                RaisePropertyChanged("Cropping");
            }
        }
        #endregion

        #region 自動傾き補正ページ
        /// <summary>
        /// 自動傾き補正ページ
        /// </summary>
        private AutoDeskewVM _AUTODESKEW;

        /// <summary>
        /// 自動傾き補正ページ
        /// </summary>
        public AutoDeskewVM AUTODESKEW
        {
            // Shown for the AutoDeskew nodes, and picked by SelectInitializePage when cropping is
            // unsupported but deskew is supported.
            get { return _AUTODESKEW; }
            set
            {
                if (_AUTODESKEW == value)
                    return;
                _AUTODESKEW = value;
                RaisePropertyChanged("AUTODESKEW");
            }
        }
        #endregion

        #region 画像の自動回転ページ
        /// <summary>
        /// 画像の自動回転
        /// </summary>
        private TwDsUi.ViewModels.AdvControlsVM.AutoImageRotationVM _IMAGEROTATION;

        /// <summary>
        /// 画像の自動回転
        /// </summary>
        public TwDsUi.ViewModels.AdvControlsVM.AutoImageRotationVM IMAGEROTATION
        {
            // Shared by both AutoImageRotation node names; its node's visibility follows
            // deviceCap.autoRotate.
            get { return _IMAGEROTATION; }
            set
            {
                if (_IMAGEROTATION == value)
                    return;
                _IMAGEROTATION = value;
                RaisePropertyChanged("IMAGEROTATION");
            }
        }
        #endregion

        #region 原稿端の検出ページ
        /// <summary>
        /// 原稿端の検出
        /// </summary>
        private TwDsUi.ViewModels.AdvControlsVM.DetectEndOfPageVM _DETECTENDOFPAGE;

        /// <summary>
        /// 原稿端の検出
        /// </summary>
        public TwDsUi.ViewModels.AdvControlsVM.DetectEndOfPageVM DETECTENDOFPAGE
        {
            // Its node is collapsed whenever IsSupportedCropping is true, since the combined
            // cropping page is shown instead.
            get { return _DETECTENDOFPAGE; }
            set
            {
                if (_DETECTENDOFPAGE == value)
                    return;
                _DETECTENDOFPAGE = value;
                RaisePropertyChanged("DETECTENDOFPAGE");
            }
        }
        #endregion

        #region 閾値設定ページ
        /// <summary>
        /// 閾値設定
        /// </summary>
        private MonoSettingVM _MONOSETTING;

        /// <summary>
        /// 閾値設定
        /// </summary>
        public MonoSettingVM MONOSETTING
        {
            // Returned by both image-quality selectors when manual threshold is supported;
            // SelectImageQualityPage additionally requires the model's
            // IsFunctionOrderIncludingDocumentCorrection flag to be false.
            get { return _MONOSETTING; }
            set
            {
                if (_MONOSETTING == value)
                    return;
                _MONOSETTING = value;
                RaisePropertyChanged("MONOSETTING");
            }
        }
        #endregion

        #region 明暗の調整ページ
        /// <summary>
        /// 明暗の調整
        /// </summary>
        private GrayscaleAdjustmentVM _GRAYSCALEADJUSTMENT;

        /// <summary>
        /// GrayscaleAdjustment
        /// </summary>
        public GrayscaleAdjustmentVM GRAYSCALEADJUSTMENT
        {
            // Picked by SelectImageQualityPage when MONOSETTING is ruled out and
            // deviceCap.grayTone is set.
            get { return _GRAYSCALEADJUSTMENT; }
            set
            {
                if (_GRAYSCALEADJUSTMENT == value)
                    return;
                _GRAYSCALEADJUSTMENT = value;
                RaisePropertyChanged("GRAYSCALEADJUSTMENT");
            }
        }
        #endregion

        #region カラートーンページ
        /// <summary>
        /// カラートーン調整
        /// </summary>
        private ColorToneVM _ColorTone;

        /// <summary>
        /// カラートーン調整
        /// </summary>
        public ColorToneVM ColorTone
        {
            // Reached only through the ColorTone node names; no selector returns it.
            get { return _ColorTone; }
            set
            {
                if (_ColorTone == value)
                    return;
                _ColorTone = value;
                RaisePropertyChanged("ColorTone");
            }
        }
        #endregion

        #region 自動色レベルページ
        /// <summary>
        /// 自動色レベル
        /// </summary>
        private AutoColorLevelVM _COLORLEVEL;

        /// <summary>
        /// 自動色レベル
        /// </summary>
        public AutoColorLevelVM COLORLEVEL
        {
            // Reached only through the AutoColorLevel node names; no selector returns it.
            get { return _COLORLEVEL; }
            set
            {
                if (_COLORLEVEL == value)
                    return;
                _COLORLEVEL = value;
                RaisePropertyChanged("COLORLEVEL");
            }
        }
        #endregion

        #region にじみ除去ページ
        /// <summary>
        /// にじみ除去
        /// </summary>
        private SmoothingVM _SMOOTHING;

        /// <summary>
        /// にじみ除去
        /// </summary>
        public SmoothingVM SMOOTHING
        {
            // SelectImageQualityPage falls back to this page when neither the MONOSETTING nor the
            // GRAYSCALEADJUSTMENT condition holds.
            get { return _SMOOTHING; }
            set
            {
                if (_SMOOTHING == value)
                    return;
                _SMOOTHING = value;
                RaisePropertyChanged("SMOOTHING");
            }
        }
        #endregion

        #region 色ドロップページ
        /// <summary>
        /// 色ドロップ
        /// </summary>
        private ColorDropVM _COLORDROP;

        /// <summary>
        /// 色ドロップ
        /// </summary>
        public ColorDropVM COLORDROP
        {
            // HANDLE writes into this instance, so it must be assigned before HANDLE is set.
            get { return _COLORDROP; }
            set
            {
                if (_COLORDROP == value)
                    return;
                _COLORDROP = value;
                RaisePropertyChanged("COLORDROP");
            }
        }
        #endregion

        #region 文字補正ページ
        /// <summary>
        /// 文字補正
        /// </summary>
        private CharacterCorrectionVM _CharacterCorrection;

        /// <summary>
        /// 文字補正
        /// </summary>
        public CharacterCorrectionVM CharacterCorrection
        {
            // Returned by SelectBWImageQualityPage when manual threshold is unsupported.
            get { return _CharacterCorrection; }
            set
            {
                if (_CharacterCorrection == value)
                    return;
                _CharacterCorrection = value;
                RaisePropertyChanged("CharacterCorrection");
            }
        }
        #endregion

        #region 太字化補正ページ
        /// <summary>
        /// 太字化補正
        /// </summary>
        private ThickDotEdgeVM _THICKDOTEDGE;

        /// <summary>
        /// 太字化補正
        /// </summary>
        public ThickDotEdgeVM THICKDOTEDGE
        {
            // Reached only through the ThickDotEdge node names.
            get { return _THICKDOTEDGE; }
            set
            {
                if (_THICKDOTEDGE == value)
                    return;
                _THICKDOTEDGE = value;
                RaisePropertyChanged("THICKDOTEDGE");
            }
        }
        #endregion

        #region 微細ゴミ除去ページ
        /// <summary>
        /// 微細ゴミ除去
        /// </summary>
        private DustRemovalVM _DUSTREMOVAL;

        /// <summary>
        /// 微細ゴミ除去
        /// </summary>
        public DustRemovalVM DUSTREMOVAL
        {
            // Reached only through the DustRemoval node names; its node visibility follows
            // deviceCap.dustRemoval.cap.
            get { return _DUSTREMOVAL; }
            set
            {
                if (_DUSTREMOVAL == value)
                    return;
                _DUSTREMOVAL = value;
                RaisePropertyChanged("DUSTREMOVAL");
            }
        }
        #endregion

        #region 罫線除去ページ
        /// <summary>
        /// 罫線除去
        /// </summary>
        private LineRemoveVM _LINEREMOVE;

        /// <summary>
        /// 罫線除去
        /// </summary>
        public LineRemoveVM LINEREMOVE
        {
            // Reached only through the LineRemove node names.
            get { return _LINEREMOVE; }
            set
            {
                if (_LINEREMOVE == value)
                    return;
                _LINEREMOVE = value;
                RaisePropertyChanged("LINEREMOVE");
            }
        }
        #endregion

        #region 穴あけ除去ページ
        /// <summary>
        /// 穴あけ除去
        /// </summary>
        private PunchHoleRemoveVM _PUNCHHOLEREMOVE;

        /// <summary>
        /// 穴あけ除去
        /// </summary>
        public PunchHoleRemoveVM PUNCHHOLEREMOVE
        {
            // Reached only through the PunchHoleRemove node names.
            get { return _PUNCHHOLEREMOVE; }
            set
            {
                if (_PUNCHHOLEREMOVE == value)
                    return;
                _PUNCHHOLEREMOVE = value;
                RaisePropertyChanged("PUNCHHOLEREMOVE");
            }
        }
        #endregion

        #region キャリアシートページ
        /// <summary>
        /// キャリアシート
        /// </summary>
        private CarriersheetVM _CARRIERSHEET;

        /// <summary>
        /// キャリアシート
        /// </summary>
        public CarriersheetVM CARRIERSHEET
        {
            // First choice of SelectFeedControlPage whenever deviceCap.carrierSheet is set.
            get { return _CARRIERSHEET; }
            set
            {
                if (_CARRIERSHEET == value)
                    return;
                _CARRIERSHEET = value;
                RaisePropertyChanged("CARRIERSHEET");
            }
        }

        #endregion

        #region プラスチックカードページ
        /// <summary>
        /// プラスチックカード
        /// </summary>
        private PlasticCardVM _PLASTICCARD;

        /// <summary>
        /// プラスチックカード
        /// </summary>
        public PlasticCardVM PLASTICCARD
        {
            // Reached only through the PlasticCard node names.
            get { return _PLASTICCARD; }
            set
            {
                if (_PLASTICCARD == value)
                    return;
                _PLASTICCARD = value;
                RaisePropertyChanged("PLASTICCARD");
            }
        }
        #endregion

        #region 端切りページ
        /// <summary>
        /// 端切り
        /// </summary>
        private EdgeCutVM _EDGECUT;

        /// <summary>
        /// 端切り
        /// </summary>
        public EdgeCutVM EDGECUT
        {
            // Its node is collapsed whenever IsSupportedCropping is true, like auto deskew and
            // end-of-page detection.
            get { return _EDGECUT; }
            set
            {
                if (_EDGECUT == value)
                    return;
                _EDGECUT = value;
                RaisePropertyChanged("EDGECUT");
            }
        }
        #endregion

        #region 端埋めページ
        /// <summary>
        /// 端埋め
        /// </summary>
        private EdgeFillVM _EDGEFILL;

        /// <summary>
        /// 端埋め
        /// </summary>
        public EdgeFillVM EDGEFILL
        {
            // Besides the EdgeFill nodes, this page is the last fallback of SelectFeedControlPage.
            get { return _EDGEFILL; }
            set
            {
                if (_EDGEFILL == value)
                    return;
                _EDGEFILL = value;
                RaisePropertyChanged("EDGEFILL");
            }
        }
        #endregion

        #region 白紙原稿削除ページ
        /// <summary>
        /// 白紙原稿削除
        /// </summary>
        private BlankRemovalVM _BlankRemoval;

        /// <summary>
        /// 白紙原稿削除
        /// </summary>
        public BlankRemovalVM BlankRemoval
        {
            // Reached only through the BlankRemoval node names.
            get { return _BlankRemoval; }
            set
            {
                if (_BlankRemoval == value)
                    return;
                _BlankRemoval = value;
                RaisePropertyChanged("BlankRemoval");
            }
        }
        #endregion

        #region 静音モードページ
        /// <summary>
        /// 静音モード
        /// </summary>
        private QuietModeVM _QUIETMODE;

        /// <summary>
        /// 静音モード
        /// </summary>
        public QuietModeVM QUIETMODE
        {
            // Reached only through the single QuietMode node name.
            get { return _QUIETMODE; }
            set
            {
                if (_QUIETMODE == value)
                    return;
                _QUIETMODE = value;
                RaisePropertyChanged("QUIETMODE");
            }
        }
        #endregion

        #region 重送検知ページ
        /// <summary>
        /// 重送検知
        /// </summary>
        private MultifeedDetectVM _MULTIFEEDDETECT;

        /// <summary>
        /// 重送検知
        /// </summary>
        public MultifeedDetectVM MULTIFEEDDETECT
        {
            // Reached only through the MultifeedDetect node names.
            get { return _MULTIFEEDDETECT; }
            set
            {
                if (_MULTIFEEDDETECT == value)
                    return;
                _MULTIFEEDDETECT = value;
                RaisePropertyChanged("MULTIFEEDDETECT");
            }
        }
        #endregion

        #region 送信枚数設定ページ
        /// <summary>
        /// 送信枚数設定
        /// </summary>
        private xferCountVM _XFERCOUNT;

        /// <summary>
        /// 送信枚数設定
        /// </summary>
        public xferCountVM XFERCOUNT
        {
            // Reached only through the xferCount node names; its node is hidden when
            // deviceCap.xferCount is zero.
            get { return _XFERCOUNT; }
            set
            {
                if (_XFERCOUNT == value)
                    return;
                _XFERCOUNT = value;
                RaisePropertyChanged("XFERCOUNT");
            }
        }
        #endregion

        #region 連続読み込み設定ページ
        /// <summary>
        /// 連続読み込み設定
        /// </summary>
        private ContinuousScanVM _CONTINUOUSSCAN;

        /// <summary>
        /// 連続読み込み設定
        /// </summary>
        public ContinuousScanVM CONTINUOUSSCAN
        {
            // Picked by SelectFeedControlPage when carrier sheet is unsupported and the model's
            // IsFunctionOrderIncludingDocumentCorrection flag is true.
            get { return _CONTINUOUSSCAN; }
            set
            {
                if (_CONTINUOUSSCAN == value)
                    return;
                _CONTINUOUSSCAN = value;
                RaisePropertyChanged("CONTINUOUSSCAN");
            }
        }
        #endregion

        #region ノイズ低減ページ
        /// <summary>
        /// ノイズ低減
        /// </summary>
        private ReduceNoiseVM _REDUCENOISE;

        /// <summary>
        /// ノイズ低減
        /// </summary>
        public ReduceNoiseVM REDUCENOISE
        {
            // Reached only through the ReduceNoise node names.
            get { return _REDUCENOISE; }
            set
            {
                if (_REDUCENOISE == value)
                    return;
                _REDUCENOISE = value;
                RaisePropertyChanged("REDUCENOISE");
            }
        }
        #endregion

        #region かすれ文字補正ページ
        /// <summary>
        /// かすれ文字補正
        /// </summary>
        private BlurredCharacterCorrectionVM _BLURREDCHARACTER;

        /// <summary>
        /// かすれ文字補正
        /// </summary>
        public BlurredCharacterCorrectionVM BLURREDCHARACTER
        {
            // Reached only through the BlurredCharacterCorrection node names.
            get { return _BLURREDCHARACTER; }
            set
            {
                if (_BLURREDCHARACTER == value)
                    return;
                _BLURREDCHARACTER = value;
                RaisePropertyChanged("BLURREDCHARACTER");
            }
        }
        #endregion

        #region エッジ強調ページ
        /// <summary>
        /// エッジ強調
        /// </summary>
        private EdgeEmphasisVM _EDGEEMPHASIS;

        /// <summary>
        /// エッジ強調
        /// </summary>
        public EdgeEmphasisVM EDGEEMPHASIS
        {
            // Reached only through the EdgeEmphasis node names.
            get { return _EDGEEMPHASIS; }
            set
            {
                if (_EDGEEMPHASIS == value)
                    return;
                _EDGEEMPHASIS = value;
                RaisePropertyChanged("EDGEEMPHASIS");
            }
        }
        #endregion


        #region 画像の回転
        /// <summary>
        /// 画像の回転Property
        /// </summary>
        private TwDsUi.ViewModels.AdvControlsVM.RotateImageVM _ROTATEIMAGE;

        /// <summary>
        /// 画像の回転Property
        /// </summary>
        public TwDsUi.ViewModels.AdvControlsVM.RotateImageVM ROTATEIMAGE
        {
            // SelectInitializePage's last fallback, returned when neither cropping nor deskew is
            // supported.
            get { return _ROTATEIMAGE; }
            set
            {
                if (_ROTATEIMAGE == value)
                    return;
                _ROTATEIMAGE = value;
                RaisePropertyChanged("ROTATEIMAGE");
            }
        }
        #endregion

        #region バーコード認識
        /// <summary>
        /// バーコード認識
        /// </summary>
        private BarcodeDetectionVM _BarcodeDetection;

        /// <summary>
        /// バーコード認識
        /// </summary>
        public BarcodeDetectionVM BarcodeDetection
        {
            // Shared by the "Recognition" and "BarcodeDetection" node names.
            get { return _BarcodeDetection; }
            set
            {
                if (_BarcodeDetection == value)
                    return;
                _BarcodeDetection = value;
                RaisePropertyChanged("BarcodeDetection");
            }
        }
        #endregion

        #region VISIBILITY

        #region 原稿の切出し
        /// <summary>
        /// Visibility properties are computed on every read and nothing in this class raises change
        /// notifications for them, so a bound view sees whatever the capabilities are at the moment
        /// it reads them.
        /// </summary>
        public Visibility croppingVisibility
        {
            get
            {
                // The cropping node is visible exactly when IsSupportedCropping is true, the
                // opposite of the deskew, edge-cut and end-of-page nodes below.
                if (IsSupportedCropping() == false)
                    return Visibility.Collapsed;
                else
                    return Visibility.Visible;
            }
        }
        #endregion

        #region 自動傾き補正
        public Visibility deskewVisibility
        {
            get
            {
                // Hidden when the combined cropping page covers deskew, or when the device lacks
                // deskew; for example, a device supporting deskew, end-of-page detection and edge
                // cut shows this node only if MainWindow.IsDocumentScanner is false.
                if (IsSupportedCropping() || !MainWindow.s_DlgParam.deviceCap.deskew.cap)
                    return Visibility.Collapsed;
                else
                    return Visibility.Visible;
            }
        }
        #endregion

        #region ノイズ低減
        public Visibility reduceNoiseVisibility
        {
            get
            {
                // Shown only when the device reports noise reduction support.
                if (!MainWindow.s_DlgParam.deviceCap.reduceNoise)
                    return Visibility.Collapsed;
                else
                    return Visibility.Visible;
            }
        }
        #endregion

        #region 端切り
        public Visibility edgeCutVisibility
        {
            get
            {
                // Uses the same cropping rule as deskew: edge cut gets its own node only when
                // IsSupportedCropping is false and the device supports edge cut.
                if (IsSupportedCropping() || !MainWindow.s_DlgParam.deviceCap.edgeCut)
                    return Visibility.Collapsed;
                else
                    return Visibility.Visible;
            }
        }
        #endregion

        #region 白紙原稿削除
        public Visibility blankRemovalVisibility
        {
            get
            {
                // Shown only when blank removal support is reported.
                if (!MainWindow.s_DlgParam.deviceCap.blankRemoval.cap)
                    return Visibility.Collapsed;
                else
                    return Visibility.Visible;
            }
        }
        #endregion

        #region 静音モードの設定
        public Visibility quietModeVisibility
        {
            get
            {
                // Shown only when quiet mode support is reported.
                if (!MainWindow.s_DlgParam.deviceCap.quietMode)
                    return Visibility.Collapsed;
                else
                    return Visibility.Visible;
            }
        }
        #endregion

        #region 重送検知
        public Visibility multifeedDetectVisibility
        {
            get
            {
                // Shown only when multifeed detection support is reported.
                if (!MainWindow.s_DlgParam.deviceCap.multifeedDetect)
                    return Visibility.Collapsed;
                else
                    return Visibility.Visible;
            }
        }
        #endregion

        #region 微細ゴミ除去
        public Visibility dustRemovalVisibility
        {
            get
            {
                // Shown only when dust removal support is reported.
                if (!MainWindow.s_DlgParam.deviceCap.dustRemoval.cap)
                    return Visibility.Collapsed;
                else
                    return Visibility.Visible;
            }
        }
        #endregion

        #region 罫線除去
        public Visibility lineRemoveVisibility
        {
            get
            {
                // Shown only when line removal support is reported.
                if (!MainWindow.s_DlgParam.deviceCap.lineRemove.cap)
                    return Visibility.Collapsed;
                else
                    return Visibility.Visible;
            }
        }
        #endregion

        #region 画像の自動回転
        public Visibility autoRotateVisibility
        {
            get
            {
                // Shown only when auto rotation support is reported.
                if (!MainWindow.s_DlgParam.deviceCap.autoRotate)
                    return Visibility.Collapsed;
                else
                    return Visibility.Visible;
            }
        }
        #endregion

        #region 原稿端の検出
        public Visibility deteceEndOfPageVisibility
        {
            get
            {
                // Collapsed under the same cropping rule as deskew and edge cut, or when
                // end-of-page detection is unsupported.
                if (IsSupportedCropping() || !MainWindow.s_DlgParam.deviceCap.deteceEndOfPage)
                    return Visibility.Collapsed;
                else
                    return Visibility.Visible;
            }
        }
        #endregion

        #region 画像の回転
        public Visibility rotateImageVisibility
        {
            get
            {
                // Depends only on rotateImage support, whereas SelectInitializePage may return
                // ROTATEIMAGE without reading this flag.
                if (!MainWindow.s_DlgParam.deviceCap.rotateImage)
                    return Visibility.Collapsed;
                else
                    return Visibility.Visible;
            }
        }
        #endregion

        #region 閾値
        public Visibility manuanThresholdVisibility
        {
            get
            {
                // Reads the same manual-threshold flag that both image-quality selectors use to
                // decide on MONOSETTING.
                if (!MainWindow.s_DlgParam.deviceCap.monoThreshold.manuanThresholdCap)
                    return Visibility.Collapsed;
                else
                    return Visibility.Visible;
            }
        }
        #endregion

        #region 明暗の調整
        public Visibility grayToneVisibility
        {
            get
            {
                // Reads the same grayTone flag that SelectImageQualityPage checks before returning
                // GRAYSCALEADJUSTMENT.
                if (!MainWindow.s_DlgParam.deviceCap.grayTone)
                    return Visibility.Collapsed;
                else
                    return Visibility.Visible;
            }
        }
        public Visibility colorToneVisibility
        {
            get
            {
                // Shown only when color tone support is reported.
                if (!MainWindow.s_DlgParam.deviceCap.colorTone.cap)
                    return Visibility.Collapsed;
                else
                    return Visibility.Visible;
            }
        }
        #endregion

        #region 自動色レベル
        public Visibility autoColorLevelVisibility
        {
            get
            {
                // Shown only when auto color level support is reported.
                if (!MainWindow.s_DlgParam.deviceCap.autoColorLevel.cap)
                    return Visibility.Collapsed;
                else
                    return Visibility.Visible;
            }
        }
        #endregion

        #region にじみ除去
        public Visibility bleedThroughVisibility
        {
            get
            {
                // Uses the smoothing capability's bleedThroughCap flag rather than a general
                // smoothing flag.
                if (!MainWindow.s_DlgParam.deviceCap.smoothing.bleedThroughCap)
                    return Visibility.Collapsed;
                else
                    return Visibility.Visible;
            }
        }
        #endregion

        #region 色ドロップ
        public Visibility colorDropVisibility
        {
            get
            {
                // Shown only when color drop support is reported.
                if (!MainWindow.s_DlgParam.deviceCap.colorDrop)
                    return Visibility.Collapsed;
                else
                    return Visibility.Visible;
            }
        }
        #endregion

        #region 文字補正
        public Visibility CharacterCorrectionVisibility
        {
            get
            {
                // Requires both text capabilities; for example, thick text supported but dot text
                // combine unsupported collapses this node while thickTextVisibility remains
                // Visible.
                if (!MainWindow.s_DlgParam.deviceCap.thickText.cap || !MainWindow.s_DlgParam.deviceCap.dotTextCombine)
                    return Visibility.Collapsed;
                else
                    return Visibility.Visible;
            }
        }
        #endregion

        #region 太字化補正
        public Visibility thickTextVisibility
        {
            get
            {
                // Shown only when thick text support is reported.
                if (!MainWindow.s_DlgParam.deviceCap.thickText.cap)
                    return Visibility.Collapsed;
                else
                    return Visibility.Visible;
            }
        }
        #endregion

        #region かすれ文字補正
        public Visibility dotTextCombineVisibility
        {
            get
            {
                // Shown only when dot text combine support is reported.
                if (!MainWindow.s_DlgParam.deviceCap.dotTextCombine)
                    return Visibility.Collapsed;
                else
                    return Visibility.Visible;
            }
        }
        #endregion

        #region エッジ強調
        public Visibility edgeEnhanceVisibility
        {
            get
            {
                // Shown only when edge enhancement support is reported.
                if (!MainWindow.s_DlgParam.deviceCap.edgeEnhance.cap)
                    return Visibility.Collapsed;
                else
                    return Visibility.Visible;
            }
        }
        #endregion

        #region 穴あけ除去
        public Visibility punchHoleRemoveVisibility
        {
            get
            {
                // Shown only when punch hole removal support is reported.
                if (!MainWindow.s_DlgParam.deviceCap.punchHoleRemove.cap)
                    return Visibility.Collapsed;
                else
                    return Visibility.Visible;
            }
        }
        #endregion

        #region キャリアシート
        public Visibility carrierSheetVisibility
        {
            get
            {
                // Uses the same flag that makes SelectFeedControlPage prefer CARRIERSHEET.
                if (!MainWindow.s_DlgParam.deviceCap.carrierSheet)
                    return Visibility.Collapsed;
                else
                    return Visibility.Visible;
            }
        }
        #endregion

        #region プラスチックカード
        public Visibility plasticCardVisibility
        {
            get
            {
                // Shown only when plastic card support is reported.
                if (!MainWindow.s_DlgParam.deviceCap.plasticCard)
                    return Visibility.Collapsed;
                else
                    return Visibility.Visible;
            }
        }
        #endregion

        #region 端埋め
        public Visibility edgeFillVisibility
        {
            get
            {
                // Reads the nested specifiedArea capability of edge fill, even though
                // SelectFeedControlPage can return EDGEFILL regardless of this flag.
                if (!MainWindow.s_DlgParam.deviceCap.edgeFill.specifiedArea.cap)
                    return Visibility.Collapsed;
                else
                    return Visibility.Visible;
            }
        }
        #endregion

        #region 送信枚数設定
        public Visibility xferCountVisibility
        {
            get
            {
                // Only zero hides the node; any other value, including a negative one, leaves it
                // visible.
                if (MainWindow.s_DlgParam.deviceCap.xferCount == 0)
                    return Visibility.Collapsed;
                else
                    return Visibility.Visible;
            }
        }
        #endregion

        #region 連続読み込み設定
        public Visibility continuousScanVisibility
        {
            get
            {
                // Visible when either mode is supported; for example, manual false and automatic
                // true still shows the node.
                if (MainWindow.s_DlgParam.deviceCap.continuousScan.manual == false && MainWindow.s_DlgParam.deviceCap.continuousScan.automatic == false)
                    return Visibility.Collapsed;
                else
                    return Visibility.Visible;
            }
        }
        #endregion

        #region バーコード認識
        public Visibility BarcodeDetectionVisibility
        {
            get
            {
                // Shown only when barcode detection support is reported.
                if (MainWindow.s_DlgParam.deviceCap.detectBarcode.cap == false)
                    return Visibility.Collapsed;
                else
                    return Visibility.Visible;
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// 機能初期化
        /// </summary>
        private void InitializeFunction()
        {
            // Creates every page before any selection is resolved, because changeTree and the
            // Select… methods return these properties and would yield null pages otherwise; each
            // assignment raises its own change notification.
            Cropping = new TwDsUi.ViewModels.AdvControlsVM.CroppingVM(model);
            AUTODESKEW = new TwDsUi.ViewModels.AdvControlsVM.AutoDeskewVM(model);
            DETECTENDOFPAGE = new TwDsUi.ViewModels.AdvControlsVM.DetectEndOfPageVM(model);
            EDGECUT = new TwDsUi.ViewModels.AdvControlsVM.EdgeCutVM(model);
            IMAGEROTATION = new TwDsUi.ViewModels.AdvControlsVM.AutoImageRotationVM(model);
            ROTATEIMAGE = new AdvControlsVM.RotateImageVM(model);
            EDGEFILL = new AdvControlsVM.EdgeFillVM(model);

            PUNCHHOLEREMOVE = new TwDsUi.ViewModels.AdvControlsVM.PunchHoleRemoveVM(model);
            COLORLEVEL = new AdvControlsVM.AutoColorLevelVM(model);
            BlankRemoval = new AdvControlsVM.BlankRemovalVM(model);
            GRAYSCALEADJUSTMENT = new AdvControlsVM.GrayscaleAdjustmentVM(model);
            ColorTone = new AdvControlsVM.ColorToneVM(model);
            SMOOTHING = new AdvControlsVM.SmoothingVM(model);
            // Once this line has run, HANDLE can be set without a null reference.
            COLORDROP = new TwDsUi.ViewModels.AdvControlsVM.ColorDropVM(model);
            EDGEEMPHASIS = new TwDsUi.ViewModels.AdvControlsVM.EdgeEmphasisVM(model);
            REDUCENOISE = new TwDsUi.ViewModels.AdvControlsVM.ReduceNoiseVM(model);
            MONOSETTING = new AdvControlsVM.MonoSettingVM(model);
            CharacterCorrection = new TwDsUi.ViewModels.AdvControlsVM.CharacterCorrectionVM(model);
            THICKDOTEDGE = new TwDsUi.ViewModels.AdvControlsVM.ThickDotEdgeVM(model);
            BLURREDCHARACTER = new TwDsUi.ViewModels.AdvControlsVM.BlurredCharacterCorrectionVM(model);
            DUSTREMOVAL = new AdvControlsVM.DustRemovalVM(model);
            LINEREMOVE = new TwDsUi.ViewModels.AdvControlsVM.LineRemoveVM(model);
            CARRIERSHEET = new AdvControlsVM.CarriersheetVM(model);
            PLASTICCARD = new AdvControlsVM.PlasticCardVM(model);
            XFERCOUNT = new AdvControlsVM.xferCountVM(model);
            CONTINUOUSSCAN = new AdvControlsVM.ContinuousScanVM(model);
            MULTIFEEDDETECT = new AdvControlsVM.MultifeedDetectVM(model);
            QUIETMODE = new AdvControlsVM.QuietModeVM(model);
            BarcodeDetection = new TwDsUi.ViewModels.AdvControlsVM.BarcodeDetectionVM(model);

            // An initial node passed to the constructor goes through the same mapping as a user
            // selection, and it is logged the same way.
            if (item != null)
            {
                changeTree(item);
            }
            else
            {
                // With no initial node, the dialog opens on the document-correction default.
                CURRENTPAGE = SelectInitializePage();
            }
        }

        /// <summary>
        ///　読み取りエリア切出しをサポートしているかを判定し、true/falseを返す
        /// </summary>
        /// <returns></returns>
        private bool IsSupportedCropping()
        {
            // True only when the device is a document scanner and supports deskew, end-of-page
            // detection and edge cut together; if any one is missing, the three features keep
            // separate nodes and the cropping node is hidden.
            return (MainWindow.IsDocumentScanner && MainWindow.s_DlgParam.deviceCap.deskew.cap
                        && MainWindow.s_DlgParam.deviceCap.deteceEndOfPage && MainWindow.s_DlgParam.deviceCap.edgeCut);
        }

        /// <summary>
        /// 各カテゴリにおける初期表示ページの設定
        /// </summary>
        #region 「原稿補正」カテゴリにおける初期表示ページ
        /// <summary> 「原稿補正」カテゴリにおける初期表示ページ
        /// </summary>
        /// <returns></returns>
        private PageVM SelectInitializePage()
        {
            // Prefers the combined cropping page, then deskew, then ROTATEIMAGE; for example, a
            // device without deskew support lands on ROTATEIMAGE whatever else it supports, since
            // IsSupportedCropping also requires deskew.
            if (IsSupportedCropping())
                return Cropping;
            else if (MainWindow.s_DlgParam.deviceCap.deskew.cap)
                return AUTODESKEW;
            else
                return ROTATEIMAGE;
        }
        #endregion

        #region 「画質」カテゴリにおける初期表示ページ
        /// <summary> 「画質」カテゴリにおける初期表示ページ
        /// </summary>
        /// <returns></returns>
        private PageVM SelectImageQualityPage()
        {
            // MONOSETTING requires both that the model's
            // IsFunctionOrderIncludingDocumentCorrection flag is false and manual threshold
            // support; otherwise grayTone decides between GRAYSCALEADJUSTMENT and SMOOTHING.
            if (!model.IsFunctionOrderIncludingDocumentCorrection && MainWindow.s_DlgParam.deviceCap.monoThreshold.manuanThresholdCap)
                return MONOSETTING;
            else if (MainWindow.s_DlgParam.deviceCap.grayTone)
                return GRAYSCALEADJUSTMENT;
            else
                return SMOOTHING;
        }
        #endregion

        #region 「画質（白黒）」カテゴリにおける初期表示ページ
        /// <summary> 「画質（白黒）」カテゴリにおける初期表示ページ
        /// </summary>
        /// <returns></returns>
        private PageVM SelectBWImageQualityPage()
        {
            // Unlike SelectImageQualityPage, this ignores the model flag and checks only manual
            // threshold support.
            if (MainWindow.s_DlgParam.deviceCap.monoThreshold.manuanThresholdCap)
                return MONOSETTING;
            else
                return CharacterCorrection;
        }
        #endregion

        #region 「原稿送り」カテゴリにおける初期表示ページ
        /// <summary> 「原稿送り」カテゴリにおける初期表示ページ
        /// </summary>
        /// <returns></returns>
        private PageVM SelectFeedControlPage()
        {
            // Carrier sheet support wins first; otherwise the model flag chooses CONTINUOUSSCAN
            // when true and EDGEFILL when false, so a device without carrier sheets and with the
            // flag false opens on EDGEFILL.
            if (MainWindow.s_DlgParam.deviceCap.carrierSheet)
                return CARRIERSHEET;
            else if (model.IsFunctionOrderIncludingDocumentCorrection)
                return CONTINUOUSSCAN;
            else
                return EDGEFILL;
        }
        #endregion
    }
}
