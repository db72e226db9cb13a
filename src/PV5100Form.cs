/*
 * Declares the option sets that describe a meter's configuration (averaging, compare mode, value
 * modes, range, speed, display, trigger, alarm level, output timing, line frequency) and the part
 * of the main window class that holds its controls and runtime state. None of the enums gives
 * explicit values, so each member's number is its position counting from 0, and any cast to or
 * from an integer depends on that order. The form part holds the window's controls, a hardware
 * address, an initial-set flag, measurement and parameter objects, a language dictionary, a reader
 * thread and the separator characters. It also declares two kernel32 functions and the Dispose
 * override that frees the component container.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using ZedGraph;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using Bar = DevComponents.DotNetBar.Bar;
using Label = System.Windows.Forms.Label;

namespace PV5100 {
    /// <summary>
    /// Two-state switch with eOff = 0, so a zero-initialised field reads as off.
    /// </summary>
    enum eAveraged {
        eOff,
        eOn
    }

    /// <summary>
    /// eAuto is 0, so a default-initialised value selects automatic comparison.
    /// </summary>
    enum eCompareMode {
        eAuto,
        eManu
    }
    /// <summary>
    /// Same member order as eRMode but a separate type, so moving a value between the two needs an
    /// explicit cast through int.
    /// </summary>
    enum eVMode {
        eAbsolute,     //絶対値
        ePercent,      //パーセント(%)
        ePpm           //ＰＰＭ
    }
    enum eOnOff {
        eOff,
        eOn
    }
    enum eRMode {
        eAbsolute,     //絶対値
        ePercent,      //パーセント(%)
        ePpm           //ＰＰＭ
    }
    /// <summary>
    /// eAuto takes 0, so each fixed range's integer equals its range number: (int)eRange.e3R is 3.
    /// </summary>
    enum eRange {
        eAuto,         //オート
        e1R,           //１レンジ
        e2R,           //２レンジ
        e3R,           //３レンジ
        e4R,           //４レンジ
        e5R            //５レンジ
    }

    /// <summary>
    /// Members are not ordered by speed: eMid2 (1 ms) comes after eFast2 (2 ms), so (int)eFast2 = 3
    /// and (int)eMid2 = 4. Comparing these values as integers does not rank measurement times, and
    /// new entries must be appended to keep existing numbers.
    /// </summary>
    enum eSpeed {
        eSlow,         //低速（３００ｍｓ）
        eMid,          //中速（３０ｍｓ）
        eFast,         //高速（５ｍｓ）
        eFast2,        //超高速（２ｍｓ）
        eMid2          //中高速（１ｍｓ）

    }
    enum eMxB {
        eOff,
        eOn
    }
    /// <summary>
    /// eVR is 0, so showing both values is the default; the other two members each show a single
    /// value.
    /// </summary>
    enum eDisplayData {
        eVR,           //V/Rが両方共表示
        eVonly,        //V/Rどちらか一方表示（Vのみ表示）
        eRonly         //V/Rどちらか一方表示（Rのみ表示）
    }
    enum eStatistics {
        eOff,
        eOn
    }
    enum eDormancy {
        eOff,
        eOn
    }

    /// <summary>
    /// Unlike the other on/off enums, eOff is last here (value 2) and eSgl is 0, so a
    /// zero-initialised trigger mode means single, not off.
    /// </summary>
    enum eTrigMode {
        eSgl,
        eCont,
        eOff
    }
    /// <summary>
    /// The voltages behind the members (1.5, 3.0, 5, 10 V) do not rise by a fixed step, so turning
    /// a member into a voltage needs a lookup rather than arithmetic on its integer value.
    /// </summary>
    enum eAlarmSet {
        e15V,          //１．５Ｖ
        e30V,          //３．０Ｖ
        e50V,          //５V
        e100V          //１０Ｖ
    }
    /// <summary>
    /// eSync is 0 and is the default.
    /// </summary>
    enum eDOOut {
        eSync,         //シンクロナス（DOは出力をラップする）
        eAsync         //アシンクロナス（DOはラップしない）
    }
    /// <summary>
    /// eHold is 0, so a default-initialised value selects HOLD.
    /// </summary>
    enum eEOM {
        eHold,         //HOLD
        ePulse         //PULSE
    }

    /// <summary>
    /// e60Hz is listed first, so 60 Hz is the default (value 0) and 50 Hz is 1.
    /// </summary>
    enum eFreq {
        e60Hz,         //60Hz
        e50Hz          //50Hz
    }
    /// <summary>
    /// eIN is 0, so a default-initialised value selects the relay control state.
    /// </summary>
    enum eRTrigMode {
        eIN,           //リレー制御状態
        eTRIG          //トリガーモード
    }

    /// <summary>
    /// Two members, eHVLV = 0 and eLRHR = 1.
    /// </summary>
    enum eRelationShip {
        eHVLV,
        eLRHR
    };
    /// <summary>
    /// eNone sits at 0, so default(ePanel) means no panel is selected; the other members follow in
    /// a fixed order that a cast from int relies on.
    /// </summary>
    enum ePanel {
        eNone,
        eSetup,
        eBasicConfig,
        eCompareConfig,
        eMxB,
        eSystemConfig,
        eOtherSetup
    };

    /// <summary>
    /// Four members numbered 0 to 3 in the order shown.
    /// </summary>
    enum eEdit {
        eR,
        eV,
        eBR,
        eBV
    }
    /// <summary>
    /// eNA is 0, so a default-initialised value means the doubling setting is not applied.
    /// </summary>
    enum eDoublingSetting {
        eNA,
        e30V
    }
    public partial class PV5100Form : Form {
        /// <summary>
        /// Container for components that need disposing; it is released in Dispose when disposing
        /// is true.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Bar barToolBar;
        private ButtonItem btnOnLine;
        private ButtonItem btnOffLine;
        private TabControl tabMain;
        private TabPage tabMeter;
        private TabPage tabStatisties;
        private TabControl tabMainStatisties;
        private TabPage tabSubStatisties;
        private TabPage tabExcel;
        private TabPage tabVoltageWave;
        private DataGridView grdStatisties;
        private ButtonItem btnExport;
        private ButtonItem btnClear;
        private DataGridView grdExcel;
        private DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn colStatRu;
        private DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn colStatSI;
        private DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn colStatS;
        private DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn colStatCp;
        private DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn colCpk;
        private DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn colStatMax;
        private DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn colStatMaxIndex;
        private DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn colStatMin;
        private DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn colStatMinIndex;
        private DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn colStatPassTotal;
        private ButtonItem btnTrig;
        private Panel panel1;
        private Panel panDisplayValuePanel;
        private Label lblResistanceUnits;
        private AxisAnalogLibrary.AxiSevenSegmentAnalogX edtMeasureR;
        private Label lblVoltageUnits;
        private AxisAnalogLibrary.AxiSevenSegmentAnalogX edtMeasureV;
        private ContextMenuStrip popVoltageMenu;
        private ToolStripMenuItem popResume;
        private ToolStripMenuItem popZoomOut;
        private ToolStripMenuItem popZoomIn;
        private ToolStripMenuItem popPartialZoom;
        private ZedGraphControl zedScopeVolt;
        private TabPage tabResWave;
        private ZedGraphControl zedScopeRes;
        private DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn grdExcelNum;
        private DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn grdExcelVolt;
        private DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn grdExcelRes;
        private DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn grdExcelPass;
        private DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn grdExcelDateTime;
        private Panel panel2;
        private Label lblResWarn;
        private Label lblVoltWarn;
        private AxiPlotLibrary.AxiPlotX pltDrawValue;
        private Panel panControlPanel;
        private ExpandablePanel panSetup;
        private DevComponents.DotNetBar.Controls.GroupPanel grpOtherSetupTrigTime;
        private Label label6;
        private DevComponents.Editors.DoubleInput edtTrigDelay;
        private DevComponents.DotNetBar.Controls.GroupPanel grpOtherSetupTrigDelay;
        private RadioButton rdbOtherSetupTrigDelayOff;
        private RadioButton rdbOtherSetupTrigDelayOn;
        private DevComponents.DotNetBar.Controls.GroupPanel grpOtherSetupAverage;
        private RadioButton rdbAverageOff;
        private RadioButton rdbAverageOn;
        private DevComponents.DotNetBar.Controls.GroupPanel grpOtherSetupStatistics;
        private RadioButton rdbStatisticsOff;
        private RadioButton rdbStatisticsOn;
        private DevComponents.DotNetBar.Controls.GroupPanel grpOtherSetupTrigSource;
        private RadioButton rdbTrigSourceExt;
        private RadioButton rdbTrigSourceAuto;
        private DevComponents.DotNetBar.Controls.GroupPanel grpOtherSetupCount;
        private DevComponents.Editors.IntegerInput edtOtherSteupCount;
        private ExpandablePanel panMaxB;
        private DevComponents.DotNetBar.Controls.GroupPanel grpMxBBValueR;
        private DevComponents.Editors.DoubleInput edtBValueR;
        private DevComponents.DotNetBar.Controls.GroupPanel grpMxBMValueR;
        private DevComponents.Editors.DoubleInput edtMValueR;
        private DevComponents.DotNetBar.Controls.GroupPanel grpMxBBValueV;
        private DevComponents.Editors.DoubleInput edtBValueV;
        private DevComponents.DotNetBar.Controls.GroupPanel grpMxBMValueV;
        private DevComponents.Editors.DoubleInput edtMValueV;
        private DevComponents.DotNetBar.Controls.GroupPanel grpMxBMxB;
        private RadioButton rdbMxBOff;
        private RadioButton rdbMxBOn;
        private ExpandablePanel panCompareConfig;
        private DevComponents.DotNetBar.Controls.GroupPanel grpCompareAbs;
        private RadioButton rdbCompareAbsSetOff;
        private RadioButton rdbCompareAbsSetOn;
        private DevComponents.DotNetBar.Controls.GroupPanel grpCompareModeSet;
        private RadioButton rdbCompareModeSetManu;
        private RadioButton rdbCompareModeSetAuto;
        private DevComponents.DotNetBar.Controls.GroupPanel grpCompareLR;
        private Label lblCompareLR;
        private DevComponents.Editors.DoubleInput edtLRR;
        private DevComponents.DotNetBar.Controls.GroupPanel grpCompareHR;
        private Label lblCompareHR;
        private DevComponents.Editors.DoubleInput edtHRR;
        private DevComponents.DotNetBar.Controls.GroupPanel grpCompareLV;
        private Label lblCompareLV;
        private DevComponents.Editors.DoubleInput edtLVV;
        private DevComponents.DotNetBar.Controls.GroupPanel grpCompareRMode;
        private RadioButton rdbRModeRef;
        private RadioButton rdbRModeHL;
        private DevComponents.DotNetBar.Controls.GroupPanel grpCompareHV;
        private Label label2;
        private DevComponents.Editors.DoubleInput edtHVV;
        private DevComponents.DotNetBar.Controls.GroupPanel grpCompareVMode;
        private RadioButton rdbVModeRef;
        private RadioButton rdbVModeHL;
        private DevComponents.DotNetBar.Controls.GroupPanel grpCompareCompare;
        private RadioButton rdbCompareOff;
        private RadioButton rdbCompareOn;
        private ExpandablePanel panBasicConfig;
        private DevComponents.DotNetBar.Controls.GroupPanel grpRRange;
        private ComboBox cbxRRange;
        private DevComponents.DotNetBar.Controls.GroupPanel grpVRange;
        private ComboBox cbxVRange;
        private DevComponents.DotNetBar.Controls.GroupPanel grpMSpeed;
        private ComboBox cbxMSpeed;
        private DevComponents.DotNetBar.Controls.GroupPanel grpDisplaySelect;
        private RadioButton rdbDisplaySelectVR;
        private RadioButton rdbDisplaySelectR;
        private RadioButton rdbDisplaySelectV;
        private ExpandablePanel panSystemConfig;
        private DevComponents.DotNetBar.Controls.GroupPanel grpEOMMode;
        private RadioButton rdbPulse;
        private RadioButton rdbHold;
        private DevComponents.DotNetBar.Controls.GroupPanel grpSystemConfigErrOut;
        private RadioButton rdbSync;
        private RadioButton rdbAsync;
        private DevComponents.DotNetBar.Controls.GroupPanel grpSystemConfigAlarmSet;
        private ComboBox cbxAlarmSet;
        private DevComponents.DotNetBar.Controls.GroupPanel grpSystemConfigFreq;
        private RadioButton rdbSystemConfig60HZ;
        private RadioButton rdbSystemConfig50HZ;
        private Label lblPulseTime;
        private DevComponents.Editors.DoubleInput edtPulseTime;
        private Int32 FiHardwareAddr;    //IT9411Hardwareのアドレス
        private bool FbInitSet;           //初期セット(メーターが接続していない場合は、セットしない）
        private CMeasureData FMeterData;  //メータ用データクラス
        private CSetParamter FSetParamter; //セットパラメーター
        private Dictionary<string,string> FlanguageList;  //言語辞書一覧
        private Thread FReadMeterDataThread;    //メーターデータ読み込みスレッド
        private string FsDecimalPoint;  //小数点文字
        private char FsCSV;             //CSV文字



        /// <summary>
        /// GetTickCount returns milliseconds since system start as a uint that wraps to 0 after
        /// about 49.7 days, so elapsed time should come from unsigned subtraction (later minus
        /// earlier), which stays right across one wrap. GetLocaleInfo below writes at most cchData
        /// characters into lpLCData and returns the count written, including the terminator, or 0
        /// on failure, so the StringBuilder's capacity must be at least cchData.
        /// </summary>
        [DllImport("kernel32.dll")]
        private static extern uint GetTickCount();
        //関連情報
        [DllImport("kernel32.dll")]
        //この関数はPC上で使われている言語を得るのに使用する。
        private static extern int GetLocaleInfo(int Locale, int LCType, StringBuilder lpLCData, int cchData);
        /// <summary>
        /// With disposing true, called through Dispose(), the component container is released; with
        /// false, called from the finalizer, managed objects are left alone. The null check covers
        /// a form that created no container. The base call runs in both cases so Form can release
        /// its own resources.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
