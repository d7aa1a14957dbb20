/*
 * Shared constants, enums and marshalable structs for two processes that talk over named pipes:
 * command ids, argument prefixes, language and error codes, a paper size table, scanner capability
 * and scan parameter records, and one payload struct per message. Every struct marked Sequential
 * with CharSet.Ansi keeps its field order in unmanaged memory, so the field order and every
 * SizeConst here must match the layout on the other side of the pipe. Nested structs are embedded
 * by value. Fixed-size arrays sit inline, with a separate count field beside them.
 */
using System.Runtime.InteropServices;
using System.Windows.Interop;
using System.Windows;

namespace TwDsUiSample
{
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.StyleCop.CSharp.OrderingRules", "SA1201:ElementsMustAppearInTheCorrectOrder", Justification = "Reviewed.")]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.StyleCop.CSharp.NamingRules", "SA1310:FieldNamesMustNotContainUnderscore", Justification = "Reviewed.")]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.StyleCop.CSharp.MaintainabilityRules", "SA1409:RemoveUnnecessaryCode", Justification = "Reviewed.")]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.StyleCop.CSharp.MaintainabilityRules", "SA1403:FileMayOnlyContainASingleNamespace", Justification = "Reviewed.")]
	public class TwUiIfDefines
	{
		// Named Pipe commands
		public const int DSUI_CMD_SHOWMAINDIALOG = 1;
		/// <summary>
		/// Ids 1 to 5 (0x1–0x5) form the first block of commands. The later blocks start at 0x101
		/// and 0x201.
		/// </summary>
		public const int DSUI_CMD_CLOSEMAINDIALOG = 2;
		public const int DSUI_CMD_SHOWPREVIEWIMAGE = 3;
		public const int DSUI_CMD_DISABLEMAINDIALOG = 4;
		public const int DSUI_CMD_ENABLEMAINDIALOG = 5;
		/// <summary>
		/// 257, 258 and 259 are 0x101–0x103, and 513–516 are 0x201–0x204, so the second hex digit
		/// from the right separates the progress bar ids from the message box ids.
		/// </summary>
		public const int DSUI_CMD_SHOWPROGRESSBAR = 257;
		public const int DSUI_CMD_UPDATEPROGRESSBAR = 258;
		public const int DSUI_CMD_CLOSEPROGRESSBAR = 259;
		public const int DSUI_CMD_SHOWMESSAGEBOX = 513;
		public const int DSUI_CMD_SHOWSCANRESULT = 514;
		public const int DSUI_CMD_CLOSEMESSAGEBOX = 515;
		public const int DSUI_CMD_SHOWAUTOCONTINUOUS = 516;
		/// <summary>
		/// Each id from here on has bit 0x10000 set on top of a lower block. For example,
		/// PROGRESSBARCANCELPRESSED 65793 = 0x10000 + 0x101, the value of SHOWPROGRESSBAR, and
		/// MESSAGEBOXCLOSED 66049 = 0x10000 + 0x201, the value of SHOWMESSAGEBOX. COMMAND_PROC_END
		/// is 69632 = 0x11000.
		/// </summary>
		public const int DSUI_CMD_SCANSTARTPRESSED = 65537;
		public const int DSUI_CMD_PRESCANSTARTPRESSED = 65538;
		public const int DSUI_CMD_MAINDIALOGOKPRESSED = 65539;
		public const int DSUI_CMD_MAINDIALOGCLOSEPRESSED = 65540;
		public const int DSUI_CMD_PROGRESSBARCANCELPRESSED = 65793;
		public const int DSUI_CMD_MESSAGEBOXCLOSED = 66049;
		public const int DSUI_CMD_COMMAND_PROC_END = 69632;

		/// <summary>
		/// In hex these are 0x101, 0x102 and 0x10A. They are ints, the same type as
		/// scannerCommandVersion in TWDSUI_SCANNER_CAPABILITIES and commandVersion in
		/// SHOWMESSAGEBOX_PARAM.
		/// </summary>
		public const int SCANNER_COMMAND_VERSION_DL = 257;
		public const int SCANNER_COMMAND_VERSION_ADS2 = 258;
		public const int SCANNER_COMMAND_VERSION_ECL = 266;

		// other defines
		public const int TWDSUI_RESOLUTIONMAXNUM = 11;
		/// <summary>
		/// These sizes feed the SizeConst of the fixed-length arrays and strings below. Changing
		/// one changes the marshaled size and every later field offset of each struct that uses it.
		/// </summary>
		public const int TWDSUI_MAXPRESETNUM = 10;
		public const int TWDSUI_MAXPARAMETERARRAY = 64;
		/// <summary>
		/// A ByValTStr SizeConst counts the terminating null. A name field of 66 therefore holds at
		/// most 65 ANSI characters, and a longer managed string is cut short when marshaled.
		/// </summary>
		public const int TWDSUI_MAXPARAMETERNAME = 66;
		public const int TWDSUI_MAXCUSTOMPAPERS = 100;
		public const int TWDSUI_MAXCUSTOMPAPERNAME = 66;
		/// <summary>
		/// Sizes filePath in SHOWPREVIEWIMAGE_PARAM: up to 259 ANSI characters plus the terminator.
		/// </summary>
		public const int MAX_PATH = 260;
		public const int MAX_COLORSYNC_PROFILE_NAME = 100;

		// Exe arguments
		public const string EXEPARAM_NAME = "Name:";
		/// <summary>
		/// Argument prefixes, each ending in a colon. Two of them, DsUi: and UiDs:, name one pipe
		/// per direction.
		/// </summary>
		public const string EXEPARAM_DSUIPIPENAME = "DsUi:";
		public const string EXEPARAM_UIDSPIPENAME = "UiDs:";
		public const string EXEPARAM_LANGID = "Lang:";
		public const string EXEPARAM_ISMETRIC = "IsMetric:";

		// language defines
		public const int BRLANG_USENG = 0x409;
		/// <summary>
		/// Values such as 0x409 and 0x809 are full Windows language identifiers. The primary
		/// language sits in the low 10 bits and the sublanguage sits above them.
		/// </summary>
		public const int BRLANG_UKENG = 0x809;
		public const int BRLANG_FRC = 0xc0c;
		public const int BRLANG_FRE = 0x40c;
		/// <summary>
		/// This value and many below it (0x7, 0x10, 0xa and so on) are bare primary language ids
		/// with no sublanguage bits. A full identifier such as 0x407 equals BRLANG_GER only after
		/// masking with 0x3FF.
		/// </summary>
		public const int BRLANG_GER = 0x7;
		public const int BRLANG_ITA = 0x10;
		public const int BRLANG_SPA = 0xa;
		public const int BRLANG_POR = 0x816;
		public const int BRLANG_PTB = 0x416;
		public const int BRLANG_DUT = 0x13;
		public const int BRLANG_NOR = 0x14;
		public const int BRLANG_SWE = 0x1d;
		public const int BRLANG_DAN = 0x6;
		public const int BRLANG_FIN = 0xb;
		public const int BRLANG_IND = 0x21;
		public const int BRLANG_RUS = 0x19;
		public const int BRLANG_BUL = 0x2;
		public const int BRLANG_UKR = 0x22;
		public const int BRLANG_CZE = 0x5;
		public const int BRLANG_HUN = 0xe;
		public const int BRLANG_POL = 0x15;
		public const int BRLANG_ROM = 0x18;
		public const int BRLANG_SVK = 0x1b;
		public const int BRLANG_SLV = 0x24;
		public const int BRLANG_SRL = 0x81a;
		public const int BRLANG_HRV = 0x41a;
		public const int BRLANG_TRK = 0x1f;
		public const int BRLANG_ARU = 0x3801;
		public const int BRLANG_VIT = 0x2a;
		public const int BRLANG_THA = 0x1e;
		public const int BRLANG_SCH = 0x804;
		public const int BRLANG_TCH = 0x404;
		public const int BRLANG_KOR = 0x12;
		public const int BRLANG_JPN = 0x11;

		// TWDSUI_ERRORCODE
		public const int TWERR_NOLIBRARY = 1;
		/// <summary>
		/// The codes fall into hex blocks: 1–12 in the first, 0x101–0x103 in the second,
		/// 0x201–0x20a in the third, and 0x800 alone.
		/// </summary>
		public const int TWERR_DOTNET = 2;
		public const int TWERR_MEMLOW = 3;
		public const int TWERR_SIZETOOLARGE = 4;
		public const int TWERR_DISKACCESS = 5;
		public const int TWERR_ALLBLANK = 6;
		public const int TWERR_IMGPROC = 7;
		public const int TWERR_DUPSCN_CROP = 8;
		public const int TWERR_MAXPROFILENUM = 10;
		public const int TWERR_MAXCUSTOMSIZENUM = 11;
		public const int TWERR_DOCUMENTTOOLONG = 12;
		/// <summary>
		/// The 0x1xx block, which starts at 0x101.
		/// </summary>
		public const int TWERR_CONNECT = 0x101;
		public const int TWERR_UNKNOWNDATA = 0x102;
		public const int TWERR_NODOC = 0x103;
		/// <summary>
		/// The 0x2xx block, which runs from 0x201 to 0x20a.
		/// </summary>
		public const int TWERR_DOCJAM = 0x201;
		public const int TWERR_MULTIFEED = 0x202;
		public const int TWERR_CVROPEN = 0x203;
		public const int TWERR_ADFCOVER = 0x204;
		public const int TWERR_DEVBUSY = 0x205;
		public const int TWERR_DEVMEM = 0x206;
		public const int TWERR_SECURELOCK = 0x207;
		public const int TWERR_SECURELOCK2 = 0x208;
		public const int TWERR_DUPLEX_TOOLARGE = 0x20a;
		public const int TWERR_OTHER = 0x800;

		// TWINFOPUSEDPARAM
		public const int TWINFO_CONTINUOUSSCAN = 0x0801;

		// Help file
		public const string LANGFILEFOLDER = "Lang";
		/// <summary>
		/// A folder name, a base file name and a file extension. The extension is that of compiled
		/// HTML Help files.
		/// </summary>
		public const string LANGHELPFILENAME = "TwHelp";
		public const string HELPFILEEXTNAM = ".chm";

		/// <summary>
		/// A struct with no StructLayout attribute still gets sequential layout by default in C#.
		/// Its two uints take 8 bytes, x then y.
		/// </summary>
		public struct TWDSUI_AXIS
		{
			public uint x;
			public uint y;
			public TWDSUI_AXIS(uint ux, uint uy)
			{
				x = ux; y = uy;
			}
		}

		/// <summary>
		/// 12 bytes when marshaled: the 8-byte TWDSUI_AXIS followed by the unit enum as a 4-byte
		/// int. In tblPaperList, a 0 in a dimension marks an entry with no fixed size there: both
		/// axes for AUTOSIZE, and y for the two long paper entries. Code that scales these values
		/// must handle 0.
		/// </summary>
		public struct TWDSUI_PAPERSIZE
		{
			public TWDSUI_AXIS size;
			public TWDSUI_UNITTYPE unit;
			public TWDSUI_PAPERSIZE(TWDSUI_AXIS m_size, TWDSUI_UNITTYPE m_unit)
			{
				size = m_size;
				unit = m_unit;
			}
		}

		// PaperSizeTable
		public TWDSUI_PAPERSIZE[] tblPaperList = new TWDSUI_PAPERSIZE[] {
			new TWDSUI_PAPERSIZE(new TWDSUI_AXIS(0, 0), TWDSUI_UNITTYPE.MM),                // AUTOSIZE
			new TWDSUI_PAPERSIZE(new TWDSUI_AXIS(21000, 29700), TWDSUI_UNITTYPE.MM),        // TWDSUI_PAPERTYPE_A4,
			new TWDSUI_PAPERSIZE(new TWDSUI_AXIS(8500, 11000), TWDSUI_UNITTYPE.INCH),        // TWDSUI_PAPERTYPE_LETTER,
			new TWDSUI_PAPERSIZE(new TWDSUI_AXIS(8500, 14000), TWDSUI_UNITTYPE.INCH),        // TWDSUI_PAPERTYPE_LEGAL,
			new TWDSUI_PAPERSIZE(new TWDSUI_AXIS(29700, 42000), TWDSUI_UNITTYPE.MM),        // TWDSUI_PAPERTYPE_A3,
			new TWDSUI_PAPERSIZE(new TWDSUI_AXIS(11000, 17000), TWDSUI_UNITTYPE.INCH),        // TWDSUI_PAPERTYPE_LEDGER,
			new TWDSUI_PAPERSIZE(new TWDSUI_AXIS(25700, 36400), TWDSUI_UNITTYPE.MM),        // TWDSUI_PAPERTYPE_JISB4,
			new TWDSUI_PAPERSIZE(new TWDSUI_AXIS(18200, 25700), TWDSUI_UNITTYPE.MM),        // TWDSUI_PAPERTYPE_JISB5,
			new TWDSUI_PAPERSIZE(new TWDSUI_AXIS(14800, 21000), TWDSUI_UNITTYPE.MM),        // TWDSUI_PAPERTYPE_A5,
			new TWDSUI_PAPERSIZE(new TWDSUI_AXIS(12800, 18200), TWDSUI_UNITTYPE.MM),        // TWDSUI_PAPERTYPE_JISB6,
			new TWDSUI_PAPERSIZE(new TWDSUI_AXIS(10500, 14800), TWDSUI_UNITTYPE.MM),        // TWDSUI_PAPERTYPE_A6,
			new TWDSUI_PAPERSIZE(new TWDSUI_AXIS(7250, 10500), TWDSUI_UNITTYPE.INCH),        // TWDSUI_PAPERTYPE_EXECUTIVE,
			new TWDSUI_PAPERSIZE(new TWDSUI_AXIS(4000, 6000), TWDSUI_UNITTYPE.INCH),        // TWDSUI_PAPERTYPE_PHOTO,
			new TWDSUI_PAPERSIZE(new TWDSUI_AXIS(5000, 8000), TWDSUI_UNITTYPE.INCH),        // TWDSUI_PAPERTYPE_INDEXCARD,
			new TWDSUI_PAPERSIZE(new TWDSUI_AXIS(3503, 5000), TWDSUI_UNITTYPE.INCH),        // TWDSUI_PAPERTYPE_PHTOL,
			new TWDSUI_PAPERSIZE(new TWDSUI_AXIS(5000, 7000), TWDSUI_UNITTYPE.INCH),        // TWDSUI_PAPERTYPE_PHTO2L,
			new TWDSUI_PAPERSIZE(new TWDSUI_AXIS(10000, 14800), TWDSUI_UNITTYPE.MM),        // TWDSUI_PAPERTYPE_POSTCARD,
			new TWDSUI_PAPERSIZE(new TWDSUI_AXIS(14800, 20000), TWDSUI_UNITTYPE.MM),        // TWDSUI_PAPERTYPE_POSTCARD2,
			new TWDSUI_PAPERSIZE(new TWDSUI_AXIS(9000, 6000), TWDSUI_UNITTYPE.MM),        // TWDSUI_PAPERTYPE_BCARD90X60,
			new TWDSUI_PAPERSIZE(new TWDSUI_AXIS(6000, 9000), TWDSUI_UNITTYPE.MM),        // TWDSUI_PAPERTYPE_BCARD60X90,
			new TWDSUI_PAPERSIZE(new TWDSUI_AXIS(8500, 13000), TWDSUI_UNITTYPE.INCH),    // TWDSUI_PAPERTYPE_FOLIO,
			new TWDSUI_PAPERSIZE(new TWDSUI_AXIS(8500, 13380), TWDSUI_UNITTYPE.INCH),    // TWDSUI_PAPERTYPE_MEXICANLEGAL,
			new TWDSUI_PAPERSIZE(new TWDSUI_AXIS(21500, 34500), TWDSUI_UNITTYPE.MM),        // TWDSUI_PAPERTYPE_INDIALEGAL,
			new TWDSUI_PAPERSIZE(new TWDSUI_AXIS(4250, 0), TWDSUI_UNITTYPE.INCH),        // TWDSUI_PAPERTYPE_LONGPAPER_NARROW,
			new TWDSUI_PAPERSIZE(new TWDSUI_AXIS(8500, 0), TWDSUI_UNITTYPE.INCH),        // TWDSUI_PAPERTYPE_LONGPAPER_WIDE,
		};

		/// <summary>
		/// Scale factors for the integer sizes in tblPaperList. A4 is stored as 21000 × 29700 in
		/// MM, which at MM_UNIT 100 gives 210.00 × 297.00 mm. Letter is stored as 8500 × 11000 in
		/// INCH, which at INCH_UNIT 1000 gives 8.5 × 11 in. DEVICE_MM_UNIT works in tenths of a
		/// millimetre.
		/// </summary>
		public enum INTERNALUNIT
		{
			INCH_UNIT = 1000, // 1/1000 inch unit
			MM_UNIT = 100,    // 1/100 [mm] unit
			DEVICE_MM_UNIT = 10,      // 1/10 [mm] unit
		}

		/// <summary>
		/// Based on uint, so btnId in MESSAGEBOXCLOSED_PARAM takes 4 bytes. Unknown is 0, the value
		/// of a newly created struct.
		/// </summary>
		public enum ButtonID : uint
		{
			Unknown = 0,
			OK = 1,
			Yes = 2,
			No = 3,
			Continue = 4,
			Finish = 5,
		};
		/// <summary>
		/// Members AUTOSIZE (0) to LONGPAPER_WIDE (24) follow the row order of the 25-entry
		/// tblPaperList, so tblPaperList[(int)type] gives a size. DEVICEMAX (25) and CUSTOMSIZE
		/// (26) have no row and would throw IndexOutOfRangeException there.
		/// </summary>
		public enum TWDSUI_PAPERTYPE : int
		{
			AUTOSIZE = 0,
			A4,
			LETTER,
			LEGAL,
			A3,
			LEDGER,
			JISB4,
			JISB5,
			A5,
			JISB6,
			A6,
			EXECUTIVE,
			PHOTO,
			INDEXCARD,
			PHOTOL,
			PHOTO2L,
			POSTCARD,
			POSTCARD2,
			BCARD90X60,
			BCARD60X90,
			FOLIO,
			MEXICANLEGAL,
			INDIALEGAL,
			LONGPAPER_NARROW,
			LONGPAPER_WIDE,
			DEVICEMAX,
			CUSTOMSIZE,
			/// <summary>
			/// Equals 27 and sets the slot count of paperTypes in TWDSUI_SCANNER_CAPABILITIES.
			/// Adding a member before it grows that marshaled array.
			/// </summary>
			TWDSUI_PAPERTYPENUM
		};

		/// <summary>
		/// SOURCEAUTO is 0, so a newly created TWDSUI_SCANNER_PARAMETERS selects it.
		/// </summary>
		public enum TWDSUI_PAPERSOURCESELECT : int
		{
			SOURCEAUTO = 0,
			FLATBED,
			ADF,
			CARDSLOT
		};

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.StyleCop.CSharp.OrderingRules", "SA1206:DeclarationKeywordsMustFollowOrder", Justification = "Reviewed.")]
		public enum TWDSUI_COLORTYPE : int
		{
			AUTOCOLOR,
			BLACKWHITE,
			ERRDIFFUSION,
			TRUEGRAY,
			COLOR256,
			COLOR24BIT,
			/// <summary>
			/// Equals 6, the slot count of colorTypeList in TWDSUI_SCANNER_CAPABILITIES.
			/// </summary>
			TWDSUI_COLORTYPENUM
		};

		public enum TWDSUI_DUPLEXTYPE : int
		{
			SIMPLEX,            // 0
			DUPLEX_LONG,        // 1
			DUPLEX_SHORT,       // 2
		};
		/// <summary>
		/// INCH is 0, so the unit field of any newly created struct that holds this enum, such as
		/// TWDSUI_SCANAREA or TWDSUI_PAPERSIZE, reads as inches.
		/// </summary>
		public enum TWDSUI_UNITTYPE : int
		{
			INCH = 0,
			MM,
			PIXEL,
		};
		/// <summary>
		/// The fill color type of TWDSUI_PUNCHHOLEPARAM and TWDSUI_EDGEFILLPARAM.
		/// </summary>
		public enum SELECTCOLOR : int
		{
			WHITE = 0,
			GRAY,
			BLACK,
			RED,
			GREEN,
			BLUE,
			NEARBYCOLOR
		};
		public enum ORIENTATION : int
		{
			ROT_0 = 0,
			ROT_90,
			ROT_180,
			ROT_270
		};
		/// <summary>
		/// The type of TWDSUI_CONTINUOUSSCANPARAM.type.
		/// </summary>
		public enum CONTINUATIONTYPE : int
		{
			Manual = 0,
			Auto
		};
		public enum COLORSYNCINTENT : int
		{
			ColorSyncIntentPerceptual = 0,
			ColorSyncIntentSaturation,
			ColorSyncIntentRelativeColorimetric,
			ColorSyncIntentAbsoluteColorimetric
		};
		public enum TWDSUI_MARGINCAP : int
		{
			FIXED_VALUE = 0,
			VARIABLE_VALUE,
		};

		/// <summary>
		/// Used both as the default in TWDSUI_REMOVELINESUPPORT and as the chosen value in
		/// TWDSUI_REMOVELINEPARAM.
		/// </summary>
		public enum TWDSUI_LINEDIRECTION : int
		{
			VERTICAL = 0,
			HORIZONTAL,
			VERTICAL_HORIZONAL,
		};
		/// <summary>
		/// TWDSUI_COLORDROPPARAM keeps one bool per choice instead of a field of this enum.
		/// </summary>
		public enum DROPOUTCOLOR : int
		{
			CHROMATUCCOLOR = 0,
			DROPRED,
			DROPGREEN,
			DROPBLUE,
			CUSTOMDROP,
		};
		public enum ADJUSTIMAGETYPE : int
		{
			AdjustImageTypeCustom = 0,
			AdjustImageTypeColorSync,
		}
		/// <summary>
		/// The type of the imageMerge field of TWDSUI_ENHANCEDSCAN. The capabilities struct only
		/// reports a bool for this feature.
		/// </summary>
		public enum IMAGEMERGETYPE : int
		{
			MERGE_NONE = 0,
			MERGE_FRONTPAGEONLEFT = 1,
			MERGE_FRONTPAGEONTOP = 2,
			MERGE_FRONTPAGEONRIGHT = 3,
			MERGE_FRONTPAGEONBOTTOM = 4,
		};
		/// <summary>
		/// The values are implicit (CHN 0 to TRK 20). Inserting a member renumbers every member
		/// after it, which changes the number that goes over the pipe for the same language.
		/// </summary>
		public enum DOCUMENTLANGUAGE : int
		{
			CHN = 0,
			CHT,
			CZE,
			DAN,
			DUT,
			ENG,
			FIN,
			FRE,
			GER,
			HUN,
			ITA,
			JPN,
			KOR,
			NOR,
			POL,
			POR,
			RUS,
			SPA,
			SVK,
			SWE,
			TRK
		};

		/// <summary>
		/// The type of the xferCount field in the capabilities struct. TWDSUI_ENHANCEDSCAN stores
		/// its own xferCount as a plain int.
		/// </summary>
		public enum XFERCOUNTSYSTEM : int
		{
			NOXFERCOUNT,	//! < cannot recognize documents.
			ONESHEETXFERCOUNTONLY,	//! < Only one document can be recognized.
			MULTISHEETXFERCOUNT,	//! <  can recognize documents in flatbed and ADF.
		};

		public enum BARCODE_DIRECTION : int
		{
			BARCODE_AUTO = 0,
			BARCODE_VERTICAL = 1,
			BARCODE_HORIZONTAL = 2
		};

		/// <summary>
		/// The members count up from UNKNOWN_BARCODE 0 to CHINESECODE 14. BARCODE_TYPE_MAXNUM is
		/// therefore 15, the inline slot count of every barcode types array.
		/// </summary>
		public enum BARCODE_TYPE : int
		{

			UNKNOWN_BARCODE,

			CODE39,

			ITF,

			CODE128,

			GS1_128,

			CODABAR,

			UPCA,

			UPCE,

			JAN8,

			JAN13,

			QR,

			DATAMATRIX,

			PDF417,

			CODE93,

			CHINESECODE,

			BARCODE_TYPE_MAXNUM

		};

		/// <summary>
		/// PATCHCODE_TYPE_MAXNUM comes out as 7 and sizes the patch code types arrays.
		/// </summary>
		public enum PATCHCODE_TYPE : int
		{
			PATCHCODE_NONE = 0,
			TYPE_1,
			TYPE_2,
			TYPE_3,
			TYPE_4,
			TYPE_T,
			TYPE_6,
			PATCHCODE_TYPE_MAXNUM
		};

		/// <summary>
		/// Four signed ints, 16 bytes, unlike TWDSUI_SCANAREA, which uses unsigned offsets and
		/// sizes.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
		public struct TWDSUI_RECT
		{
			public int left;
			public int top;
			public int right;
			public int bottom;
		}

		/// <summary>
		/// 20 bytes: the 16-byte rectangle followed by the unit enum.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
		public struct TWDSUI_MARGINSIZE
		{
			public TWDSUI_RECT rect;
			public TWDSUI_UNITTYPE unit;
		};

		/// <summary>
		/// The custom paper record, with its 66-byte inline name, is embedded inside this struct.
		/// Each bool between the fields takes 4 bytes.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
		public struct TWDSUI_SCANAREAINFO
		{
			public TWDSUI_PAPERTYPE papertype;
			public TWDSUI_CUSTOMPAPERINFO userPaper;
			public bool areaSelected;
			public TWDSUI_SCANAREA selectArea;
			public bool landscapeScan;
		};

		/// <summary>
		/// With default marshaling, each bool in these structs becomes a 4-byte Win32 BOOL, not 1
		/// byte. Three bools plus three uints make 24 bytes.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
		public struct TWDSUI_MONOTHRESHOLDSUPPORT
		{
			public bool autoThresholdCap;
			public bool autoThresholdDef;
			public bool manuanThresholdCap;
			public uint manualLevelMin;
			public uint manualLevelMax;
			public uint manualLevelDef;
		}

		/// <summary>
		/// Each adjustable setting comes as a Max, Min and Def triple. Their order is Max, Min,
		/// Def, which differs from the Min-first order in some other support structs, so fields
		/// must be matched by name, not by position.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
		public struct TWDSUI_COLORTONESUPPORT
		{
			public bool cap;
			public bool autoToneDef;
			public int manualBrightnessLevelMax;
			public int manualBrightnessLevelMin;
			public int manualBrightnessLevelDef;
			public int manualContrastLevelMax;
			public int manualContrastLevelMin;
			public int manualContrastLevelDef;
			public int manualShadowLevelMax;
			public int manualShadowLevelMin;
			public int manualShadowLevelDef;
			public int manualHighlightLevelMax;
			public int manualHighlightLevelMin;
			public int manualHighlightLevelDef;
			public int manualGammaLevelMax;
			public int manualGammaLevelMin;
			public int manualGammaLevelDef;
		}

		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
		public struct TWDSUI_AUTOCOLORLEVELSUPPORT
		{
			public bool cap;
			public int monoColorDetectLevelMax;
			public int monoColorDetectLevelMin;
			public int monoColorDetectLevelDef;
			public int monoGrayDetectLevelMax;
			public int monoGrayDetectLevelMin;
			public int monoGrayDetectLevelDef;
		}

		/// <summary>
		/// One TWDSUI_SUPPORTADJUSTLEVEL (a bool and an int, 8 bytes) per color mode, embedded by
		/// value.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
		public struct TWDSUI_BACKGROUNDREMOVALSUPPORT
		{
			public bool cap;
			public TWDSUI_SUPPORTADJUSTLEVEL blackAndWhite;
			public TWDSUI_SUPPORTADJUSTLEVEL errorDiffusion;
			public TWDSUI_SUPPORTADJUSTLEVEL trueGray;
			public TWDSUI_SUPPORTADJUSTLEVEL color24bit;
		}

		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
		public struct TWDSUI_SMOOTHINGSUPPORT
		{
			public bool bleedThroughCap;
			public bool bleedThroughDef;
			public bool removeBackgroundCap;
			public bool removeBackgroundDef;
			public int levelMax;
			public int levelMin;
			public int levelDef;
		}

		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
		public struct TWDSUI_THICKTEXTSUPPORT
		{
			public bool cap;
			public bool thicknessDef;
			public uint levelMax;
			public uint levelMin;
			public uint levelDef;
		}

		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
		public struct TWDSUI_EDGEENHANCESUPPORT
		{
			public bool cap;
			public bool edgeEnhanceDef;
			public uint levelMax;
			public uint levelMin;
			public uint levelDef;
		}

		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
		public struct TWDSUI_DUSTREMOVALSUPPORT
		{
			public bool cap;
			public bool dustRemovDef;
			public uint levelMax;
			public uint levelMin;
			public uint levelDef;
		}

		/// <summary>
		/// Separate millimetre and inch ranges are given for each length. TWDSUI_REMOVELINEPARAM
		/// carries a single length plus a unit, which says which range applies.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
		public struct TWDSUI_REMOVELINESUPPORT
		{
			public bool cap;
			public TWDSUI_LINEDIRECTION directionDef;
			public uint minLengthMaxMm;
			public uint minLengthMinMm;
			public uint minLengthDefMm;
			public uint dashedLengthMaxMm;
			public uint dashedLengthMinMm;
			public uint dashedLengthDefMm;
			public uint minLengthMaxInch;
			public uint minLengthMinInch;
			public uint minLengthDefInch;
			public uint dashedLengthMaxInch;
			public uint dashedLengthMinInch;
			public uint dashedLengthDefInch;
		}

		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
		public struct TWDSUI_PUNCHHOLESUPPORT
		{
			public bool cap;
			public bool white;
			public bool nearbyColor;
		}

		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
		public struct TWDSUI_FILLCAPABILITY
		{
			public bool cap;
			public bool white;
			public bool black;
		}

		/// <summary>
		/// The embedded TWDSUI_FILLCAPABILITY adds three more 4-byte bools after automatic, for 16
		/// bytes in total.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
		public struct TWDSUI_EDGEFILLSUPPORT
		{
			public bool automatic;
			public TWDSUI_FILLCAPABILITY specifiedArea;
		}

		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
		public struct TWDSUI_BLANKREMOVALSUPPORT
		{
			public bool cap;
			public bool blankRemovDef;
			public int levelMax;
			public int levelMin;
			public int levelDef;
		}

		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
		public struct TWDSUI_CONTINUOUSSCANSUPPORT
		{
			public bool automatic;
			public bool manual;
		}

		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
		public struct TWDSUI_AUTODESKEWSUPPORT
		{
			public bool cap;
			public TWDSUI_SUPPORTPAPERSOURCES supportPaperSource;
		}

		/// <summary>
		/// Laid out as: cap at offsets 0–3, the three bytes at offsets 4, 5 and 6, one padding
		/// byte, then the 15 four-byte enum slots at offsets 8–67, for 68 bytes in total.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
		public struct TWDSUI_BARCODESUPPORT
		{
			public bool cap;
			public byte retryMax;
			public byte maxNum;
			public byte supportedTypeNum;
			/// <summary>
			/// Before marshaling into unmanaged memory, types must be an array of exactly 15
			/// elements. An array of another length makes the marshal call throw.
			/// </summary>
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)BARCODE_TYPE.BARCODE_TYPE_MAXNUM)]
			public BARCODE_TYPE[] types;
		}

		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
		public struct TWDSUI_PATCHCODESUPPORT
		{
			public bool cap;
			public byte supportedTypeNum;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)PATCHCODE_TYPE.PATCHCODE_TYPE_MAXNUM)]
			public PATCHCODE_TYPE[] types;
		}

		/// <summary>
		/// One bool per drop mode, followed by the custom color record, which is used when
		/// customDrop is set.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
		public struct TWDSUI_COLORDROPPARAM
		{
			public bool drop;
			public bool chromaticColor;
			public bool dropRed;
			public bool dropGreen;
			public bool dropBlue;
			public bool customDrop;
			public TWDSUI_COLORDROP_CUSTOMCOLOR customColor;
		}

		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
		public struct TWDSUI_COLORDROP_CUSTOMCOLOR
		{
			public int redVal;
			public int greenVal;
			public int blueVal;
			public uint level;
			public bool keepDarkColor;
		}

		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
		public struct TWDSUI_SMOOTHINGPARAM
		{
			public bool bleedThrough;
			public bool backgroundRemoval;
			public int level;
		}

		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
		public struct TWDSUI_THICKTEXTPARAM
		{
			public bool thickness;
			public uint level;
		}

		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
		public struct TWDSUI_EDGEENHANCEPARAM
		{
			public bool thickness;
			public uint level;
		}

		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
		public struct TWDSUI_DUSTREMOVALPARAM
		{
			public bool reduce;
			public uint level;
		}

		/// <summary>
		/// minLength and dashedLength are read in the unit given by the last field.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
		public struct TWDSUI_REMOVELINEPARAM
		{
			public bool lineRemove;
			public TWDSUI_LINEDIRECTION direction;
			public uint minLength;

			/// <summary>
			/// Dashed line length
			/// </summary>
			public uint dashedLength;

			public TWDSUI_UNITTYPE unit;
		}

		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
		public struct TWDSUI_PUNCHHOLEPARAM
		{
			public bool remove;
			public SELECTCOLOR fillColor;
		}

		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
		public struct TWDSUI_EDGECUTPARAM
		{
			public bool adjust;
			public TWDSUI_RECT rect;
			public TWDSUI_UNITTYPE unit;
		}

		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
		public struct TWDSUI_EDGEFILLPARAM
		{
			public bool automatic;
			public bool specifiedArea;
			public SELECTCOLOR color;
			public TWDSUI_MARGINSIZE margin;
		}

		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
		public struct TWDSUI_BLANKREMOVALPARAM
		{
			public bool removeBlank;
			public int level;
			public bool showResult;
		}

		/// <summary>
		/// The timeout and delay here are uint, while SHOWAUTOCONTINUOUT_PARAM carries its timeout
		/// as an int. Both take 4 bytes.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
		public struct TWDSUI_CONTINUOUSSCANPARAM
		{
			public bool execute;
			public CONTINUATIONTYPE type;
			public uint timeout;
			public uint delay;
		}

		/// <summary>
		/// Padding follows each byte field. execute is at offsets 0–3 and maxNum at 4.
		/// searchDirection is at 8 and retryNum at 12. specifyArea is at 16 and the 20-byte area at
		/// 20–39. addStartStopToCodabar is at 40, the 15 types at 44–103 and typesNum at 104. The
		/// struct is 108 bytes after padding to a multiple of 4.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
		public struct TWDSUI_BARCODEPARAMETER
		{
			public bool execute;					// Barcode execute or not

			public byte maxNum;						// Max number of Barcode

			public BARCODE_DIRECTION searchDirection;		// Search direction

			public byte retryNum;					// Number of retry to search

			public bool specifyArea;				// Whether you search all image or not

			public TWDSUI_SCANAREA area;			// Search area if bSpecifyArea is true

			public bool addStartStopToCodabar;		// Add Start and Stop characters to results of Codabar barcode

			[MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)BARCODE_TYPE.BARCODE_TYPE_MAXNUM)]
			public BARCODE_TYPE[] types;			// Barcode type specified array

			/// <summary>
			/// A ushort here, while the matching count in TWDSUI_BARCODESUPPORT is a byte. Copying
			/// between them needs a cast.
			/// </summary>
			public ushort typesNum;					// Supported barcode type number
		}

		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
		public struct TWDSUI_PATCHCODEPARAMETER
		{
			/// <summary>
			/// 36 bytes: the bool at offset 0, the 7 enum slots at 4–31, the ushort count at 32,
			/// and 2 bytes of padding.
			/// </summary>
			public bool execute;	// Patchcode execute or not

			[MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)PATCHCODE_TYPE.PATCHCODE_TYPE_MAXNUM)]
			public PATCHCODE_TYPE[] types;			// Patchcode type specified array

			public ushort typesNum;					// Supported patchcode type number
		}

		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
		public struct TWDSUI_MONOTHRESHOLDPARAM
		{
			public bool autoThreshold;
			public uint manualLevel;
		}

		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
		public struct TWDSUI_COLORTONEPARAM
		{
			public bool autoTone;
			public int manualBrightness;
			public int manualContrast;
			public int manualShadow;
			public int manualHighlight;
			public int manualGamma;
		}

		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
		public struct TWDSUI_AUTOCOLORLEVELPARAM
		{
			public int monoColorDetectLevel;
			public int monoGrayDetectLevel;
		}

		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
		public struct TWDSUI_BACKGROUNDREMOVALPARAM
		{
			public bool remove;
			public uint level;
		}

		/// <summary>
		/// The settings records are embedded in field order. A change to any nested struct above
		/// moves every later field in here, and in each parameter array that holds this struct.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
		public struct TWDSUI_ENHANCEDSCAN
		{
			public bool autocrop;
			public bool deskew;
			public bool autoRotate;
			public int autoRotateLangId;
			public bool detectEndOfPage;
			public int rotateImageAngle;
			public TWDSUI_MONOTHRESHOLDPARAM monoThreshold;
			public TWDSUI_COLORTONEPARAM colorTone;
			public TWDSUI_AUTOCOLORLEVELPARAM autoColorLevel;
			public TWDSUI_BACKGROUNDREMOVALPARAM backgroundRemoval;
			public TWDSUI_SMOOTHINGPARAM smoothing;
			public TWDSUI_COLORDROPPARAM colorDrop;
			public TWDSUI_THICKTEXTPARAM thickText;
			public bool dotTextCombine;
			public TWDSUI_EDGEENHANCEPARAM edgeEnhance;
			public bool reduceNoise;
			public TWDSUI_DUSTREMOVALPARAM dustRemoval;
			public TWDSUI_REMOVELINEPARAM lineRemove;
			public TWDSUI_PUNCHHOLEPARAM punchHoleRemove;
			public bool carriersheet;
			public bool plasticcard;
			public TWDSUI_EDGECUTPARAM edgeCut;
			public TWDSUI_EDGEFILLPARAM edgeFill;
			public TWDSUI_BLANKREMOVALPARAM blankRemoval;
			public int xferCount;
			public TWDSUI_CONTINUOUSSCANPARAM continuousScan;
			public bool quietMode;
			public bool multifeedDetect;
			public TWDSUI_BARCODEPARAMETER detectBarcode;
			public TWDSUI_PATCHCODEPARAMETER detectPatchcode;
			/// <summary>
			/// This field has no access modifier, so it is private, yet it still takes its place in
			/// the sequential layout. Removing or moving it shifts iccProfile and every field after
			/// it.
			/// </summary>
			IMAGEMERGETYPE imageMerge;
			public bool iccProfile;
			public ADJUSTIMAGETYPE adjustImageType;
			public COLORSYNCINTENT colorSyncIntent;
			/// <summary>
			/// An inline 100-byte ANSI buffer: at most 99 characters, with the rest cut off when
			/// marshaled.
			/// </summary>
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_COLORSYNC_PROFILE_NAME)]
			public string colorSyncProfile;
		}

		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
		public struct TWDSUI_SUPPORTCOLORTYPES
		{
			public bool blackAndWhite;
			public bool errorDiffusion;
			public bool trueGray;
			public bool color24bit;
		}

		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
		public struct TWDSUI_SUPPORTPAPERSOURCES
		{
			public bool flatbed;
			public bool adfSimplex;
			public bool adfDuplex;
			public bool cardslot;
		}

		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
		public struct TWDSUI_SUPPORTADJUSTLEVEL
		{
			public bool cap;
			public int level;
		}

		/// <summary>
		/// Holds several inline arrays: resolutionList (11), colorTypeList (6) and paperTypes (27),
		/// plus the types arrays inside detectBarcode and detectPatchcode. Each must be allocated
		/// at its exact SizeConst length before the struct is marshaled to unmanaged memory.
		/// colorTypeNum and paperNum travel beside their arrays, whose length stays fixed.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
		public struct TWDSUI_SCANNER_CAPABILITIES
		{
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = TWDSUI_RESOLUTIONMAXNUM)]
			public uint[] resolutionList;
			public uint colorTypeNum;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)TWDSUI_COLORTYPE.TWDSUI_COLORTYPENUM)]
			public TWDSUI_COLORTYPE[] colorTypeList;
			public uint paperNum;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)TWDSUI_PAPERTYPE.TWDSUI_PAPERTYPENUM)]
			public TWDSUI_PAPERTYPE[] paperTypes;
			public TWDSUI_PAPERSIZE maxPaperSizes;
			/// <summary>
			/// Marking the field as UnmanagedType.Struct gives the same by-value embedding that any
			/// other nested struct field here gets by default.
			/// </summary>
			[MarshalAs(UnmanagedType.Struct)]
			public TWDSUI_MARGINSIZE marginSize;
			public bool duplex;
			public uint longPaperMaxLengthInch;
			public bool autoCrop;
			public TWDSUI_AUTODESKEWSUPPORT deskew;
			public bool autoRotate;
			public bool deteceEndOfPage;
			public bool rotateImage;
			public TWDSUI_MONOTHRESHOLDSUPPORT monoThreshold;
			public bool grayTone;
			public TWDSUI_COLORTONESUPPORT colorTone;
			public TWDSUI_AUTOCOLORLEVELSUPPORT autoColorLevel;
			public TWDSUI_BACKGROUNDREMOVALSUPPORT backgroundRemoval;
			public TWDSUI_SMOOTHINGSUPPORT smoothing;
			public bool colorDrop;
			public TWDSUI_THICKTEXTSUPPORT thickText;
			public bool dotTextCombine;
			public TWDSUI_EDGEENHANCESUPPORT edgeEnhance;
			public bool reduceNoise;
			public TWDSUI_DUSTREMOVALSUPPORT dustRemoval;
			public TWDSUI_REMOVELINESUPPORT lineRemove;
			public TWDSUI_PUNCHHOLESUPPORT punchHoleRemove;
			public bool carrierSheet;
			public bool plasticCard;
			public bool edgeCut;
			public TWDSUI_EDGEFILLSUPPORT edgeFill;
			public TWDSUI_BLANKREMOVALSUPPORT blankRemoval;
			public XFERCOUNTSYSTEM xferCount;
			public TWDSUI_CONTINUOUSSCANSUPPORT continuousScan;
			public bool quietMode;
			public bool multifeedDetect;
			public TWDSUI_BARCODESUPPORT detectBarcode;
			public TWDSUI_PATCHCODESUPPORT detectPatchcode;
			public bool imageMerge;
			public bool colorProfile;
			/// <summary>
			/// An int, the same type as the SCANNER_COMMAND_VERSION_ constants at the top.
			/// </summary>
			public int scannerCommandVersion;
		}

		/// <summary>
		/// The param array is always 10 slots wide on the wire. num is a separate value and does
		/// not resize it.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
		public struct TWDSUI_SCANNER_PRESET_ARRAY
		{
			public int num;

			[MarshalAs(UnmanagedType.ByValArray, SizeConst = TWDSUI_MAXPRESETNUM)]
			public TWDSUI_SCANNER_PARAMETERS[] param;
		}

		/// <summary>
		/// One complete scan setting. The full enhanced-scan record is embedded, so this struct is
		/// large, and the 10-slot and 64-slot arrays that hold it multiply that size.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
		public struct TWDSUI_SCANNER_PARAMETERS
		{
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = TWDSUI_MAXPARAMETERNAME)]
			public string name;
			public uint resolution;
			public TWDSUI_COLORTYPE colortype;
			public TWDSUI_SCANAREAINFO scanAreaInfo;
			public int brightness;
			public int contrast;
			public TWDSUI_DUPLEXTYPE duplextype;
			public TWDSUI_PAPERSOURCESELECT paperSource;
			public TWDSUI_ENHANCEDSCAN enhanced;
		}

		/// <summary>
		/// 64 parameter slots plus two ints. selectIndex is a plain int, and nothing in the struct
		/// holds it within 0 to num − 1.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
		public struct TWDSUI_SCANNER_PARAMETERS_ARRAY
		{
			public int num;
			public int selectIndex;

			[MarshalAs(UnmanagedType.ByValArray, SizeConst = TWDSUI_MAXPARAMETERARRAY)]
			public TWDSUI_SCANNER_PARAMETERS[] param;
		}

		/// <summary>
		/// Same field layout as TWDSUI_CUSTOMPAPERINFO below, a 66-byte name and a 12-byte size.
		/// The two are still distinct types, so a value moves between them field by field.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
		public struct TWDSUI_CUSTOMPAPERTYPE
		{
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = TWDSUI_MAXCUSTOMPAPERNAME)]
			public string name;
			public TWDSUI_PAPERSIZE paperSize;
		}

		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
		public struct TWDSUI_CUSTOMPAPERINFO
		{
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = TWDSUI_MAXCUSTOMPAPERNAME)]
			public string name;
			public TWDSUI_PAPERSIZE paperSize;
		}

		/// <summary>
		/// 100 inline slots of custom paper, allocated at exactly that length before marshaling.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
		public struct TWDSUI_CUSTOMPAPERTYPE_ARRAY
		{
			public int num;

			[MarshalAs(UnmanagedType.ByValArray, SizeConst = TWDSUI_MAXCUSTOMPAPERS)]
			public TWDSUI_CUSTOMPAPERTYPE[] paperType;
		}

		/// <summary>
		/// Offsets and sizes are unsigned and read in the given unit. A newly created struct reads
		/// as inches because INCH is 0.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
		public struct TWDSUI_SCANAREA
		{
			public uint offsetX;
			public uint offsetY;
			public uint width;
			public uint height;
			public TWDSUI_UNITTYPE unit;
		}

		/// <summary>
		/// Every payload struct from here on starts with an int commandId at offset 0, so the first
		/// four bytes of any of them can be read before the struct type is known. The window handle
		/// is an int rather than an IntPtr, which keeps the layout the same in 32-bit and 64-bit
		/// processes.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
		public struct SHOWMAINDIALOG_PARAM
		{
			public int commandId;
			public bool showMainDialog;
			public bool doModal;
			public int hParentWnd;
			public bool isMetric;
			public bool DsUiOnlyMode;
			public TWDSUI_SCANNER_CAPABILITIES deviceCap;
			public TWDSUI_SCANNER_PRESET_ARRAY presetDefaultParamAry;
			public TWDSUI_SELECTPARAMTYPE selectParamType;
			public TWDSUI_SCANNER_PARAMETERS_ARRAY presetParamAry;
			public TWDSUI_SCANNER_PARAMETERS_ARRAY userParamAry;
			public TWDSUI_CUSTOMPAPERTYPE_ARRAY customPaperAry;
		}

		/// <summary>
		/// PRESET is 0, so a newly created payload selects it.
		/// </summary>
		public enum TWDSUI_SELECTPARAMTYPE : int
		{
			PRESET = 0,
			PROFILE
		}

		/// <summary>
		/// The same three arrays as SCANSTARTPRESSED_PARAM, but without selectParamType. From
		/// offset 4 on, the two layouts differ.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
		public struct CLOSEPRESSED_PARAM
		{
			public int commandId;
			public TWDSUI_SCANNER_PARAMETERS_ARRAY presetParamAry;
			public TWDSUI_SCANNER_PARAMETERS_ARRAY userParamAry;
			public TWDSUI_CUSTOMPAPERTYPE_ARRAY customPaperAry;
		}

		/// <summary>
		/// Carries one full parameter set in the field named pram, right after commandId.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
		public struct PRESCANPRESSED_PARAM
		{
			public int commandId;
			public TWDSUI_SCANNER_PARAMETERS pram;
		}

		/// <summary>
		/// selectParamType sits between commandId and the arrays, which puts presetParamAry at
		/// offset 8.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
		public struct SCANSTARTPRESSED_PARAM
		{
			public int commandId;
			public TWDSUI_SELECTPARAMTYPE selectParamType;
			public TWDSUI_SCANNER_PARAMETERS_ARRAY presetParamAry;
			public TWDSUI_SCANNER_PARAMETERS_ARRAY userParamAry;
			public TWDSUI_CUSTOMPAPERTYPE_ARRAY customPaperAry;
		}

		/// <summary>
		/// The path travels as ANSI in a 260-byte buffer. Characters outside the system ANSI code
		/// page do not survive the conversion.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
		public struct SHOWPREVIEWIMAGE_PARAM
		{
			public int commandId;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_PATH)]
			public string filePath;
		}

		/// <summary>
		/// Two page counts and a window handle, all carried as ints.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
		public struct SHOWSCANRESULTINFO_PARAM
		{
			public int commandId;
			public int hParentWnd;
			public int scanPageNum;
			public int blankPageNum;
		}

		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
		public struct SHOWPROGRESSBAR_PARAM
		{
			public int commandId;
			public int hParentWnd;
		}

		/// <summary>
		/// Nothing in the struct keeps percentage within 0 to 100; any int is passed through
		/// unchanged.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
		public struct UPDATEPROGRESSBAR_PARAM
		{
			public int commandId;
			public int percentage;
			public int pageNum;
		}

		/// <summary>
		/// Five ints after commandId. commandVersion shares its type with the
		/// SCANNER_COMMAND_VERSION_ constants.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
		public struct SHOWMESSAGEBOX_PARAM
		{
			public int commandId;
			public int hParentWnd;
			public int messageId;
			public int detailId;
			public int commandVersion;
			public int scannedPageNum;
		}

		/// <summary>
		/// The timeout is an int here, while TWDSUI_CONTINUOUSSCANPARAM stores it as a uint.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
		public struct SHOWAUTOCONTINUOUT_PARAM
		{
			public int commandId;
			public int hParentWnd;
			public int timeout;
		}

		/// <summary>
		/// 8 bytes: commandId, then the 4-byte ButtonID. A zeroed payload reports ButtonID.Unknown.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
		public struct MESSAGEBOXCLOSED_PARAM
		{
			public int commandId;
			public ButtonID btnId;
		}
	}
}
