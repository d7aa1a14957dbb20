/*
 * Binds the barcode detection settings of an AdvancedSettingsModel to a view: an on/off flag, a
 * set of checked barcode types, and an optional detection area. The checked types live in a fixed
 * model array where only the first typesNum entries count. Each per-type property tests membership
 * in that prefix and writes through SetBarcodeTypeToArray, which appends or swap-removes and keeps
 * the select-all flag in step. Area values are held as doubles in the area's own unit and written
 * back as integers scaled by _internalUnit. Changing the unit converts the four values and caps
 * them with limits derived from device capabilities in the constructor.
 */
using System;
using System.Linq;
using Livet;
using Livet.Commands;
using Livet.Messaging;
using Livet.Messaging.Windows;
using TwDsUi.Models;

namespace TwDsUi.ViewModels.AdvControlsVM
{
    public class BarcodeDetectionVM : PageVM
    {
        /// <summary>
        /// All maps to specifyArea false and Custom to true; SpecifiedAreaMode does the mapping
        /// both ways.
        /// </summary>
        public enum SpecifiedArea
        {
            Custom,
            All
        }

        private AdvancedSettingsModel model;
        /// <summary>
        /// Paper limits are kept in millimetres whatever the area unit; MaxX and MaxY convert them
        /// to inches when needed.
        /// </summary>
        private double _maxWidthMm;
        private double _maxHeightMm;

        public void Initialize()
        {

        }
        #region Constructors
        /// <summary>
        /// Upper bound on typesNum, checked before each append. Thirteen types are offered here, so
        /// checking all of them stays below it.
        /// </summary>
        private ushort _typesMaxNum = 14;
        public BarcodeDetectionVM(AdvancedSettingsModel model)
        {
            this.model = model;
            // Seeds the select-all box from the types already stored, so it starts checked only if
            // all thirteen are present.
            this._selectedAll = SelectedAllType();
            if (Views.MainWindow.s_DlgParam.deviceCap.maxPaperSizes.unit ==
                TwDsUiSample.TwUiIfDefines.TWDSUI_UNITTYPE.MM)
            {
                // Here size is in hundredths of a millimetre, e.g. 21600 / 100.0 = 216 mm.
                this._maxWidthMm = Views.MainWindow.s_DlgParam.deviceCap.maxPaperSizes.size.x / 100.0;
                // The height limit is the larger of the flat-paper height and the long-paper
                // length (whole inches, taken to hundredths of a millimetre), so long documents can
                // still be covered.
                this._maxHeightMm = Math.Max( 
                    Views.MainWindow.s_DlgParam.deviceCap.maxPaperSizes.size.y,
                    Views.MainWindow.s_DlgParam.deviceCap.longPaperMaxLengthInch * 2540.0) / 100;
            }
            else  // INCH
            {
                // Here size is in thousandths of an inch, e.g. 8500 * 25.4 / 1000 = 215.9 mm.
                this._maxWidthMm = Views.MainWindow.s_DlgParam.deviceCap.maxPaperSizes.size.x * 25.4 / 1000;
                // Both operands in thousandths of a millimetre.
                this._maxHeightMm = Math.Max(
                    Views.MainWindow.s_DlgParam.deviceCap.maxPaperSizes.size.y * 25.4,
                    Views.MainWindow.s_DlgParam.deviceCap.longPaperMaxLengthInch * 25400.0) / 1000;
            }
            // The model stores integers in internal units. Dividing by the scale for the area's
            // current unit gives the displayed value.
            this._DetectedAreaX = model.param.enhanced.detectBarcode.area.offsetX / this._internalUnit;
            this._DetectedAreaY = model.param.enhanced.detectBarcode.area.offsetY / this._internalUnit;
            this._DetectedAreaWidth = model.param.enhanced.detectBarcode.area.width / this._internalUnit;
            this._DetectedAreaHeight = model.param.enhanced.detectBarcode.area.height / this._internalUnit;
        }
        #endregion

        #region プロパティ(Property)
        public bool BarcodeDetectionIsCK
        {
            get { return model.param.enhanced.detectBarcode.execute; }
            set
            {
                if (model.param.enhanced.detectBarcode.execute == value) return;
                model.param.enhanced.detectBarcode.execute = value;
                RaisePropertyChanged();
            }
        }
        private bool _selectedAll = false;
        /// <summary>
        /// A change from the view records the flag and then pushes the same value to every type, so
        /// unchecking it clears all types. The nested setters may try to set SelectedAll again, but
        /// it already holds the value, so no second notification is raised.
        /// </summary>
        public bool SelectedAllIsCK
        {
            get { return SelectedAll; }
            set
            {
                SelectedAll = value;
                ChangeAllType(value);
            }
        }
        /// <summary>
        /// Updates only the flag and notifies under the public name. SetBarcodeTypeToArray can then
        /// sync the box without cascading into ChangeAllType.
        /// </summary>
        private bool SelectedAll
        {
            get { return _selectedAll; }
            set
            {
                if (_selectedAll == value) return;
                _selectedAll = value;
                RaisePropertyChanged("SelectedAllIsCK");
            }
        }
        /// <summary>
        /// Only the first typesNum entries are searched, so stale values beyond the count are
        /// ignored. The setter notifies even when nothing changed, so the box re-reads the model
        /// and stays unchecked if the append was refused at the limit.
        /// </summary>
        public bool Code39IsCK
        {
            get 
            {  
                return  model.param.enhanced.detectBarcode.types.Take((int)model.param.enhanced.detectBarcode.typesNum).Contains(
                    TwDsUiSample.TwUiIfDefines.BARCODE_TYPE.CODE39);
            }
            set 
            {
                SetBarcodeTypeToArray(value, TwDsUiSample.TwUiIfDefines.BARCODE_TYPE.CODE39);
                RaisePropertyChanged();
            }
        }
        public bool ITFIsCK
        {
            get
            {
                return model.param.enhanced.detectBarcode.types.Take((int)model.param.enhanced.detectBarcode.typesNum).Contains(
                    TwDsUiSample.TwUiIfDefines.BARCODE_TYPE.ITF);
            }
            set 
            {
                SetBarcodeTypeToArray(value, TwDsUiSample.TwUiIfDefines.BARCODE_TYPE.ITF);
                RaisePropertyChanged();
            }
        }
        public bool Code128IsCK
        {
            get
            {
                return model.param.enhanced.detectBarcode.types.Take((int)model.param.enhanced.detectBarcode.typesNum).Contains(
                    TwDsUiSample.TwUiIfDefines.BARCODE_TYPE.CODE128);
            }
            set 
            {
                SetBarcodeTypeToArray(value, TwDsUiSample.TwUiIfDefines.BARCODE_TYPE.CODE128);
                RaisePropertyChanged();
            }
        }
        public bool GS1_128IsCK
        {
            get
            {
                return model.param.enhanced.detectBarcode.types.Take((int)model.param.enhanced.detectBarcode.typesNum).Contains(
                    TwDsUiSample.TwUiIfDefines.BARCODE_TYPE.GS1_128);
            }
            set 
            {
                SetBarcodeTypeToArray(value, TwDsUiSample.TwUiIfDefines.BARCODE_TYPE.GS1_128);
                RaisePropertyChanged();
            }
        }
        public bool CodabarIsCK
        {
            get
            {
                return model.param.enhanced.detectBarcode.types.Take((int)model.param.enhanced.detectBarcode.typesNum).Contains(
                    TwDsUiSample.TwUiIfDefines.BARCODE_TYPE.CODABAR);
            }
            set 
            {
                SetBarcodeTypeToArray(value, TwDsUiSample.TwUiIfDefines.BARCODE_TYPE.CODABAR);
                RaisePropertyChanged();
            }
        }
        public bool UPCAIsCK
        {
            get
            {
                return model.param.enhanced.detectBarcode.types.Take((int)model.param.enhanced.detectBarcode.typesNum).Contains(
                    TwDsUiSample.TwUiIfDefines.BARCODE_TYPE.UPCA);
            }
            set 
            {
                SetBarcodeTypeToArray(value, TwDsUiSample.TwUiIfDefines.BARCODE_TYPE.UPCA);
                RaisePropertyChanged();
            }
        }
        public bool UPCEIsCK
        {
            get
            {
                return model.param.enhanced.detectBarcode.types.Take((int)model.param.enhanced.detectBarcode.typesNum).Contains(
                    TwDsUiSample.TwUiIfDefines.BARCODE_TYPE.UPCE);
            }
            set 
            {
                SetBarcodeTypeToArray(value, TwDsUiSample.TwUiIfDefines.BARCODE_TYPE.UPCE);
                RaisePropertyChanged();
            }
        }
        public bool JAN8IsCK
        {
            get
            {
                return model.param.enhanced.detectBarcode.types.Take((int)model.param.enhanced.detectBarcode.typesNum).Contains(
                    TwDsUiSample.TwUiIfDefines.BARCODE_TYPE.JAN8);
            }
            set 
            {
                SetBarcodeTypeToArray(value, TwDsUiSample.TwUiIfDefines.BARCODE_TYPE.JAN8);
                RaisePropertyChanged();
            }
        }
        public bool JAN13IsCK
        {
            get
            {
                return model.param.enhanced.detectBarcode.types.Take((int)model.param.enhanced.detectBarcode.typesNum).Contains(
                    TwDsUiSample.TwUiIfDefines.BARCODE_TYPE.JAN13);
            }
            set 
            {
                SetBarcodeTypeToArray(value, TwDsUiSample.TwUiIfDefines.BARCODE_TYPE.JAN13);
                RaisePropertyChanged();
            }
        }
        public bool Code93IsCK
        {
            get
            {
                return model.param.enhanced.detectBarcode.types.Take((int)model.param.enhanced.detectBarcode.typesNum).Contains(
                    TwDsUiSample.TwUiIfDefines.BARCODE_TYPE.CODE93);
            }
            set 
            {
                SetBarcodeTypeToArray(value, TwDsUiSample.TwUiIfDefines.BARCODE_TYPE.CODE93);
                RaisePropertyChanged();
            }
        }
        public bool QRIsCK
        {
            get
            {
                return model.param.enhanced.detectBarcode.types.Take((int)model.param.enhanced.detectBarcode.typesNum).Contains(
                    TwDsUiSample.TwUiIfDefines.BARCODE_TYPE.QR);
            }
            set 
            {
                SetBarcodeTypeToArray(value, TwDsUiSample.TwUiIfDefines.BARCODE_TYPE.QR);
                RaisePropertyChanged();
            }
        }
        public bool DataMatrixIsCK
        {
            get
            {
                return model.param.enhanced.detectBarcode.types.Take((int)model.param.enhanced.detectBarcode.typesNum).Contains(
                    TwDsUiSample.TwUiIfDefines.BARCODE_TYPE.DATAMATRIX);
            }
            set 
            {
                SetBarcodeTypeToArray(value, TwDsUiSample.TwUiIfDefines.BARCODE_TYPE.DATAMATRIX);
                RaisePropertyChanged();
            }
        }
        public bool PDF417IsCK
        {
            get
            {
                return model.param.enhanced.detectBarcode.types.Take((int)model.param.enhanced.detectBarcode.typesNum).Contains(
                    TwDsUiSample.TwUiIfDefines.BARCODE_TYPE.PDF417);
            }
            set 
            {
                SetBarcodeTypeToArray(value, TwDsUiSample.TwUiIfDefines.BARCODE_TYPE.PDF417);
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Keeps types[0..typesNum) as the set of checked types. Removal moves the last entry into
        /// the freed slot, so order is not kept. Example: [QR, ITF, PDF417] with typesNum 3.
        /// Unchecking QR copies PDF417 to index 0 and writes UNKNOWN_BARCODE at index 2, leaving
        /// [PDF417, ITF] with typesNum 2.
        /// </summary>
        private void SetBarcodeTypeToArray(bool value, TwDsUiSample.TwUiIfDefines.BARCODE_TYPE type)
        {
            // Returns early when the type is already in the wanted state, so repeated calls from
            // ChangeAllType never add duplicates or remove twice.
            if (model.param.enhanced.detectBarcode.types.Take((int)model.param.enhanced.detectBarcode.typesNum).
                Contains(type) == value)
            {
                return;
            }
            if (value)
            {
                if (model.param.enhanced.detectBarcode.typesNum >= this._typesMaxNum)
                {
                    return;
                }
                // Appends at the first free slot, then grows the count.
                model.param.enhanced.detectBarcode.types[model.param.enhanced.detectBarcode.typesNum] = type;
                model.param.enhanced.detectBarcode.typesNum++;
                // Checking every type turns on "select all".
                if (SelectedAllType())
                {
                    SelectedAll = true;
                }
            }
            else
            {
                if (model.param.enhanced.detectBarcode.typesNum == 0)
                {
                    return;
                }
                // IndexOf returns the first match in the whole array. The check at the top proved
                // the type lies within the counted prefix, so the index found is inside it.
                int index = Array.IndexOf(model.param.enhanced.detectBarcode.types, type);
                model.param.enhanced.detectBarcode.types[index] = model.param.enhanced.detectBarcode.types[model.param.enhanced.detectBarcode.typesNum - 1];
                model.param.enhanced.detectBarcode.types[model.param.enhanced.detectBarcode.typesNum - 1] = TwDsUiSample.TwUiIfDefines.BARCODE_TYPE.UNKNOWN_BARCODE;
                model.param.enhanced.detectBarcode.typesNum--;
                // Removing any type clears select-all.
                SelectedAll = false;
            }
        }

        /// <summary>
        /// True only when all thirteen types are in the counted prefix. Used at construction and
        /// after each append.
        /// </summary>
        private bool SelectedAllType()
        {
            return  Code39IsCK && ITFIsCK && Code128IsCK && GS1_128IsCK && CodabarIsCK &&
                UPCAIsCK && UPCEIsCK && JAN8IsCK && JAN13IsCK && Code93IsCK &&
                QRIsCK && DataMatrixIsCK && PDF417IsCK;
        }

        /// <summary>
        /// Each setter raises its own change notification, so every type box refreshes.
        /// </summary>
        private void ChangeAllType(bool value)
        {
            Code39IsCK = value;
            ITFIsCK = value;
            Code128IsCK = value;
            GS1_128IsCK = value;
            CodabarIsCK = value;
            UPCAIsCK = value;
            UPCEIsCK = value;
            JAN8IsCK = value;
            JAN13IsCK = value;
            Code93IsCK = value;
            QRIsCK = value;
            DataMatrixIsCK = value;
            PDF417IsCK = value;
        }

        public SpecifiedArea SpecifiedAreaMode
        {
            get
            {
                return model.param.enhanced.detectBarcode.specifyArea ? SpecifiedArea.Custom : SpecifiedArea.All;
            }
            set
            {
                if (value == SpecifiedArea.Custom)
                {
                    model.param.enhanced.detectBarcode.specifyArea = true;
                }
                else
                {
                    model.param.enhanced.detectBarcode.specifyArea = false;
                }
                // Also notifies SpecifiedAreaIsCK, which reads the same flag, so controls bound to
                // either one update.
                RaisePropertyChanged();
                RaisePropertyChanged("SpecifiedAreaIsCK");
            }
        }

        public bool SpecifiedAreaIsCK
        {
            get
            {
                return model.param.enhanced.detectBarcode.specifyArea;
            }
        }

        private double _DetectedAreaX;
        public double DetectedAreaX
        {
            get { return _DetectedAreaX; }
            set
            {
                if (_DetectedAreaX == value) return;
                // Rounds to the unit's precision: whole millimetres or tenths of an inch, e.g.
                // 12.4 mm becomes 12. It then stores the scaled integer in the model.
                _DetectedAreaX = Math.Round(value, (int)AreaDecimal);
                model.param.enhanced.detectBarcode.area.offsetX = (uint)Math.Round(_DetectedAreaX * this._internalUnit);
                RaisePropertyChanged();
                // MaxWidth depends on X, so it is refreshed here.
                RaisePropertyChanged("MaxWidth");
            }
        }
        private double _DetectedAreaY;
        public double DetectedAreaY
        {
            get { return _DetectedAreaY; }
            set
            {
                if (_DetectedAreaY == value) return;
                _DetectedAreaY = Math.Round(value, (int)AreaDecimal);
                model.param.enhanced.detectBarcode.area.offsetY = (uint)Math.Round(_DetectedAreaY * this._internalUnit);
                RaisePropertyChanged();
                // MaxHeight depends on Y, so it is refreshed here.
                RaisePropertyChanged("MaxHeight");
            }
        }
        private double _DetectedAreaWidth;
        public double DetectedAreaWidth
        {
            get { return _DetectedAreaWidth; }
            set
            {
                if (_DetectedAreaWidth == value) return;
                _DetectedAreaWidth = Math.Round(value, (int)AreaDecimal);
                model.param.enhanced.detectBarcode.area.width = (uint)Math.Round(_DetectedAreaWidth * this._internalUnit);
                RaisePropertyChanged();
            }
        }
        private double _DetectedAreaHeight;
        public double DetectedAreaHeight
        {
            get { return _DetectedAreaHeight; }
            set
            {
                if (_DetectedAreaHeight == value) return;
                _DetectedAreaHeight = Math.Round(value, (int)AreaDecimal);
                model.param.enhanced.detectBarcode.area.height = (uint)Math.Round(_DetectedAreaHeight * this._internalUnit);
                RaisePropertyChanged();
            }
        }
        /// <summary>
        /// The unit is written to the model before converting. IsMetric, _internalUnit, AreaDecimal
        /// and the maxima already reflect the new unit when the conversion's setters round, cap and
        /// store the values. All unit-dependent properties are then refreshed.
        /// </summary>
        public TwDsUiSample.TwUiIfDefines.TWDSUI_UNITTYPE DetectedAreaUnit
        {
            get
            {
                return model.param.enhanced.detectBarcode.area.unit;
            }
            set
            {
                if (model.param.enhanced.detectBarcode.area.unit == value) return;
                model.param.enhanced.detectBarcode.area.unit = value;
                if (value == TwDsUiSample.TwUiIfDefines.TWDSUI_UNITTYPE.MM)
                    ConvertToMm();
                else
                    ConvertToInch();
                RaisePropertyChanged("IsMetric");
                RaisePropertyChanged("MaxX");
                RaisePropertyChanged("MaxY");
                RaisePropertyChanged("MaxWidth");
                RaisePropertyChanged("MaxHeight");
                RaisePropertyChanged("StepVal");
                RaisePropertyChanged("AreaDecimal");
                RaisePropertyChanged();
            }
        }

        public bool IsMetric
        {
            get { return (DetectedAreaUnit == TwDsUiSample.TwUiIfDefines.TWDSUI_UNITTYPE.MM); }
        }
        public double MaxX
        {
            // In inches the millimetre limit is divided and rounded to one decimal, e.g. 215.9 mm
            // gives 8.5.
            get { return IsMetric ? _maxWidthMm : Math.Round(_maxWidthMm / 25.4, (int)AreaDecimal); }
        }
        public double MaxY
        {
            get { return IsMetric ? _maxHeightMm : Math.Round(_maxHeightMm / 25.4, (int)AreaDecimal); }
        }
        /// <summary>
        /// Room left after the X offset, e.g. MaxX 216 and X 16 give 200.
        /// </summary>
        public double MaxWidth
        {
            get { return MaxX - DetectedAreaX; }
        }
        public double MaxHeight
        {
            get { return MaxY - DetectedAreaY; }
        }
        public double MinVal
        {
            get { return 0.0; }
        }

        /// <summary>
        /// One millimetre or a tenth of an inch, matching AreaDecimal.
        /// </summary>
        public double StepVal
        {
            get { return IsMetric ? 1.0 : 0.1; }
        }

        /// <summary>
        /// Scale between displayed values and the integers stored in the model, chosen by the
        /// area's current unit.
        /// </summary>
        private double _internalUnit
        {
            get { return this.IsMetric ? (int)TwDsUiSample.TwUiIfDefines.INTERNALUNIT.MM_UNIT : (int)TwDsUiSample.TwUiIfDefines.INTERNALUNIT.INCH_UNIT; }
        }

        public Views.AdvControls.SpinControl.DecimalType AreaDecimal
        {
            get { return IsMetric ? Views.AdvControls.SpinControl.DecimalType.F0 : Views.AdvControls.SpinControl.DecimalType.F1; }
        }

        /// <summary>
        /// Runs after the unit has become inch, so the maxima are already in inches. X and Y are
        /// set before width and height because MaxWidth and MaxHeight use the new offsets. Example:
        /// X 50 mm gives 1.9685, which rounds to 2.0 in.
        /// </summary>
        public void ConvertToInch()
        {
            DetectedAreaX = Math.Min(DetectedAreaX / 25.4, MaxX);
            DetectedAreaY = Math.Min(DetectedAreaY / 25.4, MaxY);
            DetectedAreaWidth = Math.Min(DetectedAreaWidth / 25.4, MaxWidth);
            DetectedAreaHeight = Math.Min(DetectedAreaHeight / 25.4, MaxHeight);
        }

        /// <summary>
        /// Same order as ConvertToInch, with the maxima already in millimetres. Example: X 2.0 in
        /// gives 50.8, which rounds to 51 mm.
        /// </summary>
        public void ConvertToMm()
        {
            DetectedAreaX = Math.Min(DetectedAreaX * 25.4, MaxX);
            DetectedAreaY = Math.Min(DetectedAreaY * 25.4, MaxY);
            DetectedAreaWidth = Math.Min(DetectedAreaWidth * 25.4, MaxWidth);
            DetectedAreaHeight = Math.Min(DetectedAreaHeight * 25.4, MaxHeight);
        }
        #endregion
    }
}
