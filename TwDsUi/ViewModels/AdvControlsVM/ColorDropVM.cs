using System;
using System.Runtime.InteropServices;
using Livet.Commands;
using TwDsUi.Models;

namespace TwDsUi.ViewModels.AdvControlsVM
{
    /// <summary>
    /// Backs the colour dropout page. The controls bind directly to the shared settings model; the
    /// custom colour is picked in the system colour dialog, owned by the advanced settings window.
    /// </summary>
    public class ColorDropVM : PageVM
    {
        public AdvancedSettingsModel model { get; set; }

        /// <summary>
        /// Handle of the window that owns the colour dialog (set through AdvancedSettingsVM.HANDLE).
        /// </summary>
        public IntPtr handle { get; set; }

        public ColorDropVM(AdvancedSettingsModel model)
        {
            this.model = model;
        }

        private ViewModelCommand _PickCustomColorCMD;
        public ViewModelCommand PickCustomColorCMD
        {
            get
            {
                if (_PickCustomColorCMD == null)
                {
                    _PickCustomColorCMD = new ViewModelCommand(PickCustomColor);
                }
                return _PickCustomColorCMD;
            }
        }

        /// <summary>
        /// Opens the colour dialog on the current custom colour and stores the chosen one.
        /// </summary>
        private void PickCustomColor()
        {
            IntPtr customColors = Marshal.AllocHGlobal(16 * sizeof(int));
            try
            {
                for (int i = 0; i < 16; i++)
                    Marshal.WriteInt32(customColors, i * sizeof(int), 0xFFFFFF);
                CHOOSECOLOR cc = new CHOOSECOLOR();
                cc.lStructSize = Marshal.SizeOf(typeof(CHOOSECOLOR));
                cc.hwndOwner = handle;
                // COLORREF is 0x00BBGGRR.
                cc.rgbResult = (model.CustomRed & 0xFF) | ((model.CustomGreen & 0xFF) << 8) | ((model.CustomBlue & 0xFF) << 16);
                cc.lpCustColors = customColors;
                cc.Flags = CC_RGBINIT | CC_FULLOPEN;
                if (!ChooseColor(ref cc))
                    return;
                model.CustomRed = cc.rgbResult & 0xFF;
                model.CustomGreen = (cc.rgbResult >> 8) & 0xFF;
                model.CustomBlue = (cc.rgbResult >> 16) & 0xFF;
            }
            finally
            {
                Marshal.FreeHGlobal(customColors);
            }
        }

        private const int CC_RGBINIT = 0x1;
        private const int CC_FULLOPEN = 0x2;

        [StructLayout(LayoutKind.Sequential)]
        private struct CHOOSECOLOR
        {
            public int lStructSize;
            public IntPtr hwndOwner;
            public IntPtr hInstance;
            public int rgbResult;
            public IntPtr lpCustColors;
            public int Flags;
            public IntPtr lCustData;
            public IntPtr lpfnHook;
            public IntPtr lpTemplateName;
        }

        [DllImport("comdlg32.dll", EntryPoint = "ChooseColorW")]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool ChooseColor(ref CHOOSECOLOR cc);
    }
}
