/*
 * Presents one scanner parameter set as bindable properties for the advanced settings pages. The
 * constructor stores the caller's set in the public param field, gives it a barcode type array of
 * fixed length, and records which category order the dialog uses. Each settable property reads or
 * writes one nested member of param.enhanced in place and then raises PropertyChanged under its
 * own name. The margin properties convert between stored integer units and the shown unit through
 * UnitScale and ToInternal, and DropOutColor folds five separate flags into one choice.
 */
using System;
using Livet;
using TwDsUiSample;

namespace TwDsUi.Models
{
    /// <summary>
    /// The settings that the advanced settings dialog edits: a copy of one parameter set of the data
    /// source. The pages change param through the properties below (or, for the barcode page,
    /// directly); the caller takes param back when the dialog is closed with OK.
    /// </summary>
    public class AdvancedSettingsModel : NotificationObject
    {
        /// <summary>
        /// The edited parameter set. It is a field so that the pages can change its nested structures.
        /// </summary>
        public TwUiIfDefines.TWDSUI_SCANNER_PARAMETERS param;

        /// <summary>
        /// The order flag only selects the sequence of categories; this class stores it and reads
        /// it nowhere else.
        /// </summary>
        public AdvancedSettingsModel(TwUiIfDefines.TWDSUI_SCANNER_PARAMETERS param, bool isFunctionOrderIncludingDocumentCorrection)
        {
            this.param = param;
            // A copy of the structure still shares its arrays with the caller's, so the barcode type
            // list gets an array of its own: a cancelled dialog then leaves the caller's list alone.
            TwUiIfDefines.BARCODE_TYPE[] types = new TwUiIfDefines.BARCODE_TYPE[(int)TwUiIfDefines.BARCODE_TYPE.BARCODE_TYPE_MAXNUM];
            // A null list does not throw; every entry is then left at the enum's default value.
            if (param.enhanced.detectBarcode.types != null)
                Array.Copy(param.enhanced.detectBarcode.types, types, Math.Min(types.Length, param.enhanced.detectBarcode.types.Length));
            // Assigned through this.param, so the stored set is the one that receives the new
            // array.
            this.param.enhanced.detectBarcode.types = types;
            // The private setter means only this constructor can assign the order.
            IsFunctionOrderIncludingDocumentCorrection = isFunctionOrderIncludingDocumentCorrection;
        }

        /// <summary>
        /// True when the dialog's categories start with document correction (the document scanner
        /// order); false for the order that starts with paper detection.
        /// </summary>
        public bool IsFunctionOrderIncludingDocumentCorrection { get; private set; }

        /// <summary>
        /// Margins are stored in 1/100 mm or 1/1000 inch (INTERNALUNIT) and shown in mm or inches.
        /// </summary>
        private static double UnitScale(TwUiIfDefines.TWDSUI_UNITTYPE unit)
        {
            // For MM and INCH, the scale is the integer value of the matching INTERNALUNIT member,
            // and it counts stored units per shown unit. With a scale of 100, for example, a
            // stored 250 shows as 2.5.
            if (unit == TwUiIfDefines.TWDSUI_UNITTYPE.MM)
                return (int)TwUiIfDefines.INTERNALUNIT.MM_UNIT;
            if (unit == TwUiIfDefines.TWDSUI_UNITTYPE.INCH)
                return (int)TwUiIfDefines.INTERNALUNIT.INCH_UNIT;
            // Any other unit type gets a scale of 1, so stored values show unchanged and a value
            // that is set is only rounded to a whole number.
            return 1;
        }

        /// <summary>
        /// Inverse of the getters' division; a value read back can differ from the value set by up
        /// to half a stored unit.
        /// </summary>
        private static int ToInternal(double value, TwUiIfDefines.TWDSUI_UNITTYPE unit)
        {
            // Math.Round without a mode rounds halves to even, so at scale 1 a shown 2.5 is stored
            // as 2 and 3.5 as 4.
            return (int)Math.Round(value * UnitScale(unit));
        }

        #region 原稿補正
        public bool AutoCropIsCK
        {
            get { return param.enhanced.autocrop; }
            // Setters notify only under their own name. A change made straight to the public param
            // field, as the barcode page does, raises nothing, so bound controls keep showing the
            // old value until they read again.
            set { param.enhanced.autocrop = value; RaisePropertyChanged(); }
        }
        public bool DeskewIsCK
        {
            get { return param.enhanced.deskew; }
            set { param.enhanced.deskew = value; RaisePropertyChanged(); }
        }
        public bool DetectEndOfPageIsCK
        {
            get { return param.enhanced.detectEndOfPage; }
            set { param.enhanced.detectEndOfPage = value; RaisePropertyChanged(); }
        }
        public bool EdgeCutIsCK
        {
            get { return param.enhanced.edgeCut.adjust; }
            set { param.enhanced.edgeCut.adjust = value; RaisePropertyChanged(); }
        }
        /// <summary>
        /// Read-only: the unit comes from the stored set, and the four margins below divide or
        /// multiply by its scale on every access.
        /// </summary>
        public TwUiIfDefines.TWDSUI_UNITTYPE EdgeCutUnit
        {
            get { return param.enhanced.edgeCut.unit; }
        }
        public double EdgeCutLeft
        {
            // The stored int is divided by a double scale, so the fraction is kept: a stored 125
            // at scale 100 shows as 1.25, not 1.
            get { return param.enhanced.edgeCut.rect.left / UnitScale(EdgeCutUnit); }
            // The setter rounds through ToInternal, so the next get returns the rounded value
            // rather than exactly the one typed.
            set { param.enhanced.edgeCut.rect.left = ToInternal(value, EdgeCutUnit); RaisePropertyChanged(); }
        }
        /// <summary>
        /// Top, right and bottom use the same conversion as left, each against its own rect member.
        /// </summary>
        public double EdgeCutTop
        {
            get { return param.enhanced.edgeCut.rect.top / UnitScale(EdgeCutUnit); }
            set { param.enhanced.edgeCut.rect.top = ToInternal(value, EdgeCutUnit); RaisePropertyChanged(); }
        }
        public double EdgeCutRight
        {
            get { return param.enhanced.edgeCut.rect.right / UnitScale(EdgeCutUnit); }
            set { param.enhanced.edgeCut.rect.right = ToInternal(value, EdgeCutUnit); RaisePropertyChanged(); }
        }
        public double EdgeCutBottom
        {
            get { return param.enhanced.edgeCut.rect.bottom / UnitScale(EdgeCutUnit); }
            set { param.enhanced.edgeCut.rect.bottom = ToInternal(value, EdgeCutUnit); RaisePropertyChanged(); }
        }
        public bool AutoRotateIsCK
        {
            get { return param.enhanced.autoRotate; }
            set { param.enhanced.autoRotate = value; RaisePropertyChanged(); }
        }
        /// <summary>
        /// rotateImageAngle holds an ORIENTATION value.
        /// </summary>
        public TwUiIfDefines.ORIENTATION RotateImageAngle
        {
            // The cast does not check the stored int, so a number outside ORIENTATION comes back
            // as an unnamed enum value.
            get { return (TwUiIfDefines.ORIENTATION)param.enhanced.rotateImageAngle; }
            // Written back as the enum's underlying number.
            set { param.enhanced.rotateImageAngle = (int)value; RaisePropertyChanged(); }
        }
        public bool EdgeFillAutomaticIsCK
        {
            get { return param.enhanced.edgeFill.automatic; }
            set { param.enhanced.edgeFill.automatic = value; RaisePropertyChanged(); }
        }
        /// <summary>
        /// Automatic fill and fill of a specified area are separate flags; setting one here does
        /// not clear the other.
        /// </summary>
        public bool EdgeFillIsCK
        {
            get { return param.enhanced.edgeFill.specifiedArea; }
            set { param.enhanced.edgeFill.specifiedArea = value; RaisePropertyChanged(); }
        }
        public TwUiIfDefines.SELECTCOLOR EdgeFillColor
        {
            get { return param.enhanced.edgeFill.color; }
            set { param.enhanced.edgeFill.color = value; RaisePropertyChanged(); }
        }
        /// <summary>
        /// Edge fill margins follow the unit inside edgeFill.margin, which is separate from the
        /// edge cut unit, so the same shown number can be stored differently in the two groups.
        /// </summary>
        public TwUiIfDefines.TWDSUI_UNITTYPE EdgeFillUnit
        {
            get { return param.enhanced.edgeFill.margin.unit; }
        }
        /// <summary>
        /// Same conversion as the edge cut margins: divide by the scale on get, multiply and round
        /// on set.
        /// </summary>
        public double EdgeFillLeft
        {
            get { return param.enhanced.edgeFill.margin.rect.left / UnitScale(EdgeFillUnit); }
            set { param.enhanced.edgeFill.margin.rect.left = ToInternal(value, EdgeFillUnit); RaisePropertyChanged(); }
        }
        public double EdgeFillTop
        {
            get { return param.enhanced.edgeFill.margin.rect.top / UnitScale(EdgeFillUnit); }
            set { param.enhanced.edgeFill.margin.rect.top = ToInternal(value, EdgeFillUnit); RaisePropertyChanged(); }
        }
        public double EdgeFillRight
        {
            get { return param.enhanced.edgeFill.margin.rect.right / UnitScale(EdgeFillUnit); }
            set { param.enhanced.edgeFill.margin.rect.right = ToInternal(value, EdgeFillUnit); RaisePropertyChanged(); }
        }
        public double EdgeFillBottom
        {
            get { return param.enhanced.edgeFill.margin.rect.bottom / UnitScale(EdgeFillUnit); }
            set { param.enhanced.edgeFill.margin.rect.bottom = ToInternal(value, EdgeFillUnit); RaisePropertyChanged(); }
        }
        public bool PunchHoleRemoveIsCK
        {
            get { return param.enhanced.punchHoleRemove.remove; }
            set { param.enhanced.punchHoleRemove.remove = value; RaisePropertyChanged(); }
        }
        /// <summary>
        /// The fill colour is kept while removal is off, so turning removal back on restores the
        /// earlier colour.
        /// </summary>
        public TwUiIfDefines.SELECTCOLOR PunchHoleFillColor
        {
            get { return param.enhanced.punchHoleRemove.fillColor; }
            set { param.enhanced.punchHoleRemove.fillColor = value; RaisePropertyChanged(); }
        }
        /// <summary>
        /// Stored with no range check; the automatic colour level page reads its limits from the
        /// device capabilities.
        /// </summary>
        public int MonoColorDetectLevel
        {
            get { return param.enhanced.autoColorLevel.monoColorDetectLevel; }
            set { param.enhanced.autoColorLevel.monoColorDetectLevel = value; RaisePropertyChanged(); }
        }
        public int MonoGrayDetectLevel
        {
            get { return param.enhanced.autoColorLevel.monoGrayDetectLevel; }
            set { param.enhanced.autoColorLevel.monoGrayDetectLevel = value; RaisePropertyChanged(); }
        }
        public bool BlankRemovalIsCK
        {
            get { return param.enhanced.blankRemoval.removeBlank; }
            set { param.enhanced.blankRemoval.removeBlank = value; RaisePropertyChanged(); }
        }
        /// <summary>
        /// The level is stored exactly as given; this model applies no clamp.
        /// </summary>
        public int BlankRemovalLevel
        {
            get { return param.enhanced.blankRemoval.level; }
            set { param.enhanced.blankRemoval.level = value; RaisePropertyChanged(); }
        }
        public bool BlankRemovalShowResultIsCK
        {
            get { return param.enhanced.blankRemoval.showResult; }
            set { param.enhanced.blankRemoval.showResult = value; RaisePropertyChanged(); }
        }
        #endregion

        #region 画質
        public bool AutoToneIsCK
        {
            get { return param.enhanced.colorTone.autoTone; }
            set { param.enhanced.colorTone.autoTone = value; RaisePropertyChanged(); }
        }
        /// <summary>
        /// The manual tone values are stored even while automatic tone is on; nothing here clears
        /// them.
        /// </summary>
        public int Brightness
        {
            get { return param.enhanced.colorTone.manualBrightness; }
            set { param.enhanced.colorTone.manualBrightness = value; RaisePropertyChanged(); }
        }
        public int Contrast
        {
            get { return param.enhanced.colorTone.manualContrast; }
            set { param.enhanced.colorTone.manualContrast = value; RaisePropertyChanged(); }
        }
        public int Shadow
        {
            get { return param.enhanced.colorTone.manualShadow; }
            set { param.enhanced.colorTone.manualShadow = value; RaisePropertyChanged(); }
        }
        public int Highlight
        {
            get { return param.enhanced.colorTone.manualHighlight; }
            set { param.enhanced.colorTone.manualHighlight = value; RaisePropertyChanged(); }
        }
        public int Gamma
        {
            get { return param.enhanced.colorTone.manualGamma; }
            set { param.enhanced.colorTone.manualGamma = value; RaisePropertyChanged(); }
        }
        public bool BleedThroughIsCK
        {
            get { return param.enhanced.smoothing.bleedThrough; }
            set { param.enhanced.smoothing.bleedThrough = value; RaisePropertyChanged(); }
        }
        public bool SmoothingBackgroundRemovalIsCK
        {
            get { return param.enhanced.smoothing.backgroundRemoval; }
            set { param.enhanced.smoothing.backgroundRemoval = value; RaisePropertyChanged(); }
        }
        public int SmoothingLevel
        {
            get { return param.enhanced.smoothing.level; }
            set { param.enhanced.smoothing.level = value; RaisePropertyChanged(); }
        }
        public bool ColorDropIsCK
        {
            // The drop switch is separate from the colour choice: turning drop off leaves the
            // DropOutColor flags as they were.
            get { return param.enhanced.colorDrop.drop; }
            set { param.enhanced.colorDrop.drop = value; RaisePropertyChanged(); }
        }
        /// <summary>
        /// The colour to drop: one of the five flags of TWDSUI_COLORDROPPARAM is set at a time.
        /// </summary>
        public TwUiIfDefines.DROPOUTCOLOR DropOutColor
        {
            get
            {
                // Checks the flags in a fixed order (red, green, blue, custom) and returns the
                // first one that is set. chromaticColor itself is never read, so having no flag
                // set, or only that one, gives CHROMATUCCOLOR.
                if (param.enhanced.colorDrop.dropRed)
                    return TwUiIfDefines.DROPOUTCOLOR.DROPRED;
                if (param.enhanced.colorDrop.dropGreen)
                    return TwUiIfDefines.DROPOUTCOLOR.DROPGREEN;
                if (param.enhanced.colorDrop.dropBlue)
                    return TwUiIfDefines.DROPOUTCOLOR.DROPBLUE;
                // If other code set several flags, for example green and custom, the earlier check
                // wins and green is returned.
                if (param.enhanced.colorDrop.customDrop)
                    return TwUiIfDefines.DROPOUTCOLOR.CUSTOMDROP;
                return TwUiIfDefines.DROPOUTCOLOR.CHROMATUCCOLOR;
            }
            set
            {
                // Each of the five flags is set from its own comparison, so choosing DROPBLUE sets
                // dropBlue and clears the other four. A value outside the five members clears all
                // of them and reads back as CHROMATUCCOLOR.
                param.enhanced.colorDrop.chromaticColor = value == TwUiIfDefines.DROPOUTCOLOR.CHROMATUCCOLOR;
                param.enhanced.colorDrop.dropRed = value == TwUiIfDefines.DROPOUTCOLOR.DROPRED;
                param.enhanced.colorDrop.dropGreen = value == TwUiIfDefines.DROPOUTCOLOR.DROPGREEN;
                param.enhanced.colorDrop.dropBlue = value == TwUiIfDefines.DROPOUTCOLOR.DROPBLUE;
                param.enhanced.colorDrop.customDrop = value == TwUiIfDefines.DROPOUTCOLOR.CUSTOMDROP;
                // One notification covers all five flags, because they are only seen through this
                // property.
                RaisePropertyChanged();
            }
        }
        public int CustomRed
        {
            // The channels are plain ints; PickCustomColor masks each with 0xFF to build a
            // COLORREF, so a value above 255 loses its high bits there.
            get { return param.enhanced.colorDrop.customColor.redVal; }
            set { param.enhanced.colorDrop.customColor.redVal = value; RaisePropertyChanged(); }
        }
        public int CustomGreen
        {
            get { return param.enhanced.colorDrop.customColor.greenVal; }
            set { param.enhanced.colorDrop.customColor.greenVal = value; RaisePropertyChanged(); }
        }
        public int CustomBlue
        {
            get { return param.enhanced.colorDrop.customColor.blueVal; }
            set { param.enhanced.colorDrop.customColor.blueVal = value; RaisePropertyChanged(); }
        }
        /// <summary>
        /// Stored in customColor beside the three channels, as an unsigned value.
        /// </summary>
        public uint CustomDropLevel
        {
            get { return param.enhanced.colorDrop.customColor.level; }
            set { param.enhanced.colorDrop.customColor.level = value; RaisePropertyChanged(); }
        }
        public bool KeepDarkColorIsCK
        {
            get { return param.enhanced.colorDrop.customColor.keepDarkColor; }
            set { param.enhanced.colorDrop.customColor.keepDarkColor = value; RaisePropertyChanged(); }
        }
        public bool EdgeEnhanceIsCK
        {
            // Maps onto edgeEnhance.thickness; the level below belongs to the same structure.
            get { return param.enhanced.edgeEnhance.thickness; }
            set { param.enhanced.edgeEnhance.thickness = value; RaisePropertyChanged(); }
        }
        public uint EdgeEnhanceLevel
        {
            get { return param.enhanced.edgeEnhance.level; }
            set { param.enhanced.edgeEnhance.level = value; RaisePropertyChanged(); }
        }
        public bool ReduceNoiseIsCK
        {
            get { return param.enhanced.reduceNoise; }
            set { param.enhanced.reduceNoise = value; RaisePropertyChanged(); }
        }
        #endregion

        #region 画質（白黒）
        public bool AutoThresholdIsCK
        {
            get { return param.enhanced.monoThreshold.autoThreshold; }
            set { param.enhanced.monoThreshold.autoThreshold = value; RaisePropertyChanged(); }
        }
        public uint ThresholdLevel
        {
            // The manual level is kept while automatic threshold is on, so switching back restores
            // it.
            get { return param.enhanced.monoThreshold.manualLevel; }
            set { param.enhanced.monoThreshold.manualLevel = value; RaisePropertyChanged(); }
        }
        public bool ThickTextIsCK
        {
            get { return param.enhanced.thickText.thickness; }
            set { param.enhanced.thickText.thickness = value; RaisePropertyChanged(); }
        }
        public uint ThickTextLevel
        {
            get { return param.enhanced.thickText.level; }
            set { param.enhanced.thickText.level = value; RaisePropertyChanged(); }
        }
        public bool DotTextCombineIsCK
        {
            get { return param.enhanced.dotTextCombine; }
            set { param.enhanced.dotTextCombine = value; RaisePropertyChanged(); }
        }
        public bool DustRemovalIsCK
        {
            get { return param.enhanced.dustRemoval.reduce; }
            set { param.enhanced.dustRemoval.reduce = value; RaisePropertyChanged(); }
        }
        public uint DustRemovalLevel
        {
            get { return param.enhanced.dustRemoval.level; }
            set { param.enhanced.dustRemoval.level = value; RaisePropertyChanged(); }
        }
        public bool LineRemoveIsCK
        {
            get { return param.enhanced.lineRemove.lineRemove; }
            set { param.enhanced.lineRemove.lineRemove = value; RaisePropertyChanged(); }
        }
        public TwUiIfDefines.TWDSUI_LINEDIRECTION LineRemoveDirection
        {
            // Direction, minimum length and dashed length are each stored as given, with no check
            // of one against another.
            get { return param.enhanced.lineRemove.direction; }
            set { param.enhanced.lineRemove.direction = value; RaisePropertyChanged(); }
        }
        public uint LineMinLength
        {
            get { return param.enhanced.lineRemove.minLength; }
            set { param.enhanced.lineRemove.minLength = value; RaisePropertyChanged(); }
        }
        public uint LineDashedLength
        {
            get { return param.enhanced.lineRemove.dashedLength; }
            set { param.enhanced.lineRemove.dashedLength = value; RaisePropertyChanged(); }
        }
        #endregion

        #region 原稿送り
        public bool CarriersheetIsCK
        {
            get { return param.enhanced.carriersheet; }
            set { param.enhanced.carriersheet = value; RaisePropertyChanged(); }
        }
        /// <summary>
        /// Carrier sheet and plastic card are independent flags; setting one does not clear the
        /// other.
        /// </summary>
        public bool PlasticCardIsCK
        {
            get { return param.enhanced.plasticcard; }
            set { param.enhanced.plasticcard = value; RaisePropertyChanged(); }
        }
        public int XferCount
        {
            get { return param.enhanced.xferCount; }
            // Any int is accepted, including negative ones; this model sets no limit.
            set { param.enhanced.xferCount = value; RaisePropertyChanged(); }
        }
        public bool ContinuousScanIsCK
        {
            get { return param.enhanced.continuousScan.execute; }
            set { param.enhanced.continuousScan.execute = value; RaisePropertyChanged(); }
        }
        public TwUiIfDefines.CONTINUATIONTYPE ContinuousScanType
        {
            // The type, timeout and delay are stored even while continuous scan is off.
            get { return param.enhanced.continuousScan.type; }
            set { param.enhanced.continuousScan.type = value; RaisePropertyChanged(); }
        }
        public uint ContinuousScanTimeout
        {
            get { return param.enhanced.continuousScan.timeout; }
            set { param.enhanced.continuousScan.timeout = value; RaisePropertyChanged(); }
        }
        public uint ContinuousScanDelay
        {
            get { return param.enhanced.continuousScan.delay; }
            set { param.enhanced.continuousScan.delay = value; RaisePropertyChanged(); }
        }
        public bool MultifeedDetectIsCK
        {
            get { return param.enhanced.multifeedDetect; }
            set { param.enhanced.multifeedDetect = value; RaisePropertyChanged(); }
        }
        public bool QuietModeIsCK
        {
            // Like the other flags, this one writes straight into param.enhanced and notifies only
            // under its own name.
            get { return param.enhanced.quietMode; }
            set { param.enhanced.quietMode = value; RaisePropertyChanged(); }
        }
        #endregion
    }
}
