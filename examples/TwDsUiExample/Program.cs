/*
 * Fills the parameter block of the main-dialog command with a scanner's capabilities and one
 * preset, calls MainWindow.ShowMainDialog, and prints the enhanced settings of the preset that the
 * returned block selects. Capabilities states what the device can do and the level ranges it
 * allows. Settings holds values chosen inside those ranges, for example a blank-removal level of 5
 * inside the range 1 to 10. Every array is allocated at its fixed maximum length before the call,
 * and the result is read through the selectIndex that comes back.
 */
using System;
using System.Linq;
using TwDsUi.Views;
using TwDsUiSample;

// Windows only: does the data source's part. It builds the capabilities of a document scanner and
// one parameter set, opens the main dialog (Advanced Settings... opens the advanced settings), and
// prints the command and the settings that came back.
// Usage: TwDsUiExample
internal static class Program
{
    /// <summary>
    /// The dialog opens windows, and these need a single-threaded apartment on the calling thread.
    /// </summary>
    [STAThread]
    private static int Main()
    {
        TwUiIfDefines.SHOWMAINDIALOG_PARAM param = new TwUiIfDefines.SHOWMAINDIALOG_PARAM();
        param.commandId = TwUiIfDefines.DSUI_CMD_SHOWMAINDIALOG;
        param.showMainDialog = true;
        param.doModal = true;
        param.isMetric = true;
        param.deviceCap = Capabilities();
        param.selectParamType = TwUiIfDefines.TWDSUI_SELECTPARAMTYPE.PRESET;
        // num 1 and selectIndex 0 both point at the entry that Settings fills just below.
        param.presetParamAry.num = 1;
        param.presetParamAry.selectIndex = 0;
        param.presetParamAry.param = new TwUiIfDefines.TWDSUI_SCANNER_PARAMETERS[TwUiIfDefines.TWDSUI_MAXPARAMETERARRAY];
        param.presetParamAry.param[0] = Settings();
        // The user and custom-paper arrays get their full fixed length but keep their default
        // entries.
        param.userParamAry.param = new TwUiIfDefines.TWDSUI_SCANNER_PARAMETERS[TwUiIfDefines.TWDSUI_MAXPARAMETERARRAY];
        param.customPaperAry.paperType = new TwUiIfDefines.TWDSUI_CUSTOMPAPERTYPE[TwUiIfDefines.TWDSUI_MAXCUSTOMPAPERS];

        TwUiIfDefines.CLOSEPRESSED_PARAM result = MainWindow.ShowMainDialog(param);

        Console.WriteLine(result.commandId == TwUiIfDefines.DSUI_CMD_MAINDIALOGOKPRESSED ? "OK pressed" : "closed");
        // This reads the preset at the index the dialog returns; if the index comes back as 0, it
        // is the entry built by Settings.
        TwUiIfDefines.TWDSUI_ENHANCEDSCAN e = result.presetParamAry.param[result.presetParamAry.selectIndex].enhanced;
        Console.WriteLine("deskew: " + e.deskew + ", end of page: " + e.detectEndOfPage + ", edge cut: " + e.edgeCut.adjust);
        Console.WriteLine("blank removal: " + e.blankRemoval.removeBlank + ", level " + e.blankRemoval.level);
        Console.WriteLine("thick text: " + e.thickText.thickness + ", blurred characters: " + e.dotTextCombine);
        Console.WriteLine("carrier sheet: " + e.carriersheet + ", multifeed detection: " + e.multifeedDetect);
        Console.WriteLine("barcodes: " + e.detectBarcode.execute + ", types "
            + string.Join(" ", e.detectBarcode.types.Take(e.detectBarcode.typesNum))
            + (e.detectBarcode.specifyArea ? ", area " + e.detectBarcode.area.offsetX + "," + e.detectBarcode.area.offsetY
                + " " + e.detectBarcode.area.width + "x" + e.detectBarcode.area.height + " " + e.detectBarcode.area.unit : ", whole page"));
        return 0;
    }

    private static TwUiIfDefines.TWDSUI_SCANNER_CAPABILITIES Capabilities()
    {
        TwUiIfDefines.TWDSUI_SCANNER_CAPABILITIES cap = new TwUiIfDefines.TWDSUI_SCANNER_CAPABILITIES();
        cap.scannerCommandVersion = TwUiIfDefines.SCANNER_COMMAND_VERSION_ADS2;
        // tblPaperList is an instance member, so a throwaway TwUiIfDefines is created to read the
        // entry at the LEGAL position.
        cap.maxPaperSizes = new TwUiIfDefines().tblPaperList[(int)TwUiIfDefines.TWDSUI_PAPERTYPE.LEGAL];
        cap.longPaperMaxLengthInch = 196;
        cap.deskew.cap = true;
        cap.deteceEndOfPage = true;
        cap.edgeCut = true;
        cap.autoRotate = true;
        cap.rotateImage = true;
        // Manual threshold levels may run from 0 to 255.
        cap.monoThreshold = new TwUiIfDefines.TWDSUI_MONOTHRESHOLDSUPPORT { manuanThresholdCap = true, manualLevelMin = 0, manualLevelMax = 255 };
        cap.grayTone = true;
        // The preset's blank-removal level of 5 equals this default.
        cap.blankRemoval = new TwUiIfDefines.TWDSUI_BLANKREMOVALSUPPORT { cap = true, levelMin = 1, levelMax = 10, levelDef = 5 };
        cap.thickText = new TwUiIfDefines.TWDSUI_THICKTEXTSUPPORT { cap = true, levelMin = 1, levelMax = 5 };
        cap.dotTextCombine = true;
        cap.carrierSheet = true;
        cap.multifeedDetect = true;
        cap.xferCount = TwUiIfDefines.XFERCOUNTSYSTEM.MULTISHEETXFERCOUNT;
        cap.detectBarcode = new TwUiIfDefines.TWDSUI_BARCODESUPPORT { cap = true, maxNum = 10, retryMax = 3 };
        return cap;
    }

    private static TwUiIfDefines.TWDSUI_SCANNER_PARAMETERS Settings()
    {
        TwUiIfDefines.TWDSUI_SCANNER_PARAMETERS p = new TwUiIfDefines.TWDSUI_SCANNER_PARAMETERS();
        p.name = "Document";
        p.resolution = 300;
        p.colortype = TwUiIfDefines.TWDSUI_COLORTYPE.COLOR24BIT;
        p.enhanced.deskew = true;
        p.enhanced.blankRemoval.level = 5;
        p.enhanced.thickText.level = 1;
        // The array is sized by the enum's MAXNUM member; only entry 0 is set, and typesNum counts
        // that entry.
        p.enhanced.detectBarcode.types = new TwUiIfDefines.BARCODE_TYPE[(int)TwUiIfDefines.BARCODE_TYPE.BARCODE_TYPE_MAXNUM];
        p.enhanced.detectBarcode.types[0] = TwUiIfDefines.BARCODE_TYPE.QR;
        p.enhanced.detectBarcode.typesNum = 1;
        p.enhanced.detectBarcode.area.unit = TwUiIfDefines.TWDSUI_UNITTYPE.MM;
        return p;
    }
}
