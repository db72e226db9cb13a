namespace PV5100
{
    partial class PV5100Form
    {
        /// <summary>
        /// Builds the form's controls: the tool bar, the meter page with its settings panels,
        /// displays and trend plot, and the statistics page with its grids and wave graphs.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.barToolBar = new DevComponents.DotNetBar.Bar();
            this.btnOnLine = new DevComponents.DotNetBar.ButtonItem();
            this.btnOffLine = new DevComponents.DotNetBar.ButtonItem();
            this.btnTrig = new DevComponents.DotNetBar.ButtonItem();
            this.btnClear = new DevComponents.DotNetBar.ButtonItem();
            this.btnExport = new DevComponents.DotNetBar.ButtonItem();
            this.rdbDisplaySelectVR = new System.Windows.Forms.RadioButton();
            this.rdbDisplaySelectV = new System.Windows.Forms.RadioButton();
            this.rdbDisplaySelectR = new System.Windows.Forms.RadioButton();
            this.grpDisplaySelect = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.cbxMSpeed = new System.Windows.Forms.ComboBox();
            this.grpMSpeed = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.cbxVRange = new System.Windows.Forms.ComboBox();
            this.grpVRange = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.cbxRRange = new System.Windows.Forms.ComboBox();
            this.grpRRange = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.rdbCompareOn = new System.Windows.Forms.RadioButton();
            this.rdbCompareOff = new System.Windows.Forms.RadioButton();
            this.grpCompareCompare = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.rdbCompareModeSetAuto = new System.Windows.Forms.RadioButton();
            this.rdbCompareModeSetManu = new System.Windows.Forms.RadioButton();
            this.grpCompareModeSet = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.rdbCompareAbsSetOn = new System.Windows.Forms.RadioButton();
            this.rdbCompareAbsSetOff = new System.Windows.Forms.RadioButton();
            this.grpCompareAbs = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.rdbVModeHL = new System.Windows.Forms.RadioButton();
            this.rdbVModeRef = new System.Windows.Forms.RadioButton();
            this.grpCompareVMode = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.edtHVV = new DevComponents.Editors.DoubleInput();
            this.label2 = new System.Windows.Forms.Label();
            this.grpCompareHV = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.edtLVV = new DevComponents.Editors.DoubleInput();
            this.lblCompareLV = new System.Windows.Forms.Label();
            this.grpCompareLV = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.rdbRModeHL = new System.Windows.Forms.RadioButton();
            this.rdbRModeRef = new System.Windows.Forms.RadioButton();
            this.grpCompareRMode = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.edtHRR = new DevComponents.Editors.DoubleInput();
            this.lblCompareHR = new System.Windows.Forms.Label();
            this.grpCompareHR = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.edtLRR = new DevComponents.Editors.DoubleInput();
            this.lblCompareLR = new System.Windows.Forms.Label();
            this.grpCompareLR = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.rdbMxBOn = new System.Windows.Forms.RadioButton();
            this.rdbMxBOff = new System.Windows.Forms.RadioButton();
            this.grpMxBMxB = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.edtMValueV = new DevComponents.Editors.DoubleInput();
            this.grpMxBMValueV = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.edtBValueV = new DevComponents.Editors.DoubleInput();
            this.grpMxBBValueV = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.edtMValueR = new DevComponents.Editors.DoubleInput();
            this.grpMxBMValueR = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.edtBValueR = new DevComponents.Editors.DoubleInput();
            this.grpMxBBValueR = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.rdbStatisticsOn = new System.Windows.Forms.RadioButton();
            this.rdbStatisticsOff = new System.Windows.Forms.RadioButton();
            this.grpOtherSetupStatistics = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.rdbTrigSourceAuto = new System.Windows.Forms.RadioButton();
            this.rdbTrigSourceExt = new System.Windows.Forms.RadioButton();
            this.grpOtherSetupTrigSource = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.rdbOtherSetupTrigDelayOn = new System.Windows.Forms.RadioButton();
            this.rdbOtherSetupTrigDelayOff = new System.Windows.Forms.RadioButton();
            this.grpOtherSetupTrigDelay = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.edtTrigDelay = new DevComponents.Editors.DoubleInput();
            this.label6 = new System.Windows.Forms.Label();
            this.grpOtherSetupTrigTime = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.rdbAverageOn = new System.Windows.Forms.RadioButton();
            this.rdbAverageOff = new System.Windows.Forms.RadioButton();
            this.grpOtherSetupAverage = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.edtOtherSteupCount = new DevComponents.Editors.IntegerInput();
            this.grpOtherSetupCount = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.rdbSystemConfig50HZ = new System.Windows.Forms.RadioButton();
            this.rdbSystemConfig60HZ = new System.Windows.Forms.RadioButton();
            this.grpSystemConfigFreq = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.cbxAlarmSet = new System.Windows.Forms.ComboBox();
            this.grpSystemConfigAlarmSet = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.rdbSync = new System.Windows.Forms.RadioButton();
            this.rdbAsync = new System.Windows.Forms.RadioButton();
            this.grpSystemConfigErrOut = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.rdbHold = new System.Windows.Forms.RadioButton();
            this.rdbPulse = new System.Windows.Forms.RadioButton();
            this.lblPulseTime = new System.Windows.Forms.Label();
            this.edtPulseTime = new DevComponents.Editors.DoubleInput();
            this.grpEOMMode = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.panBasicConfig = new DevComponents.DotNetBar.ExpandablePanel();
            this.panCompareConfig = new DevComponents.DotNetBar.ExpandablePanel();
            this.panMaxB = new DevComponents.DotNetBar.ExpandablePanel();
            this.panSetup = new DevComponents.DotNetBar.ExpandablePanel();
            this.panSystemConfig = new DevComponents.DotNetBar.ExpandablePanel();
            this.tabMain = new System.Windows.Forms.TabControl();
            this.tabMeter = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panDisplayValuePanel = new System.Windows.Forms.Panel();
            this.edtMeasureV = new AxisAnalogLibrary.AxiSevenSegmentAnalogX();
            this.lblVoltageUnits = new System.Windows.Forms.Label();
            this.edtMeasureR = new AxisAnalogLibrary.AxiSevenSegmentAnalogX();
            this.lblResistanceUnits = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblVoltWarn = new System.Windows.Forms.Label();
            this.lblResWarn = new System.Windows.Forms.Label();
            this.pltDrawValue = new AxiPlotLibrary.AxiPlotX();
            this.panControlPanel = new System.Windows.Forms.Panel();
            this.tabStatisties = new System.Windows.Forms.TabPage();
            this.tabMainStatisties = new System.Windows.Forms.TabControl();
            this.tabSubStatisties = new System.Windows.Forms.TabPage();
            this.grdStatisties = new System.Windows.Forms.DataGridView();
            this.colStatRu = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.colStatSI = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.colStatS = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.colStatCp = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.colCpk = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.colStatMax = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.colStatMaxIndex = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.colStatMin = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.colStatMinIndex = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.colStatPassTotal = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.tabExcel = new System.Windows.Forms.TabPage();
            this.grdExcel = new System.Windows.Forms.DataGridView();
            this.grdExcelNum = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.grdExcelVolt = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.grdExcelRes = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.grdExcelPass = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.grdExcelDateTime = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.tabVoltageWave = new System.Windows.Forms.TabPage();
            this.zedScopeVolt = new ZedGraph.ZedGraphControl();
            this.tabResWave = new System.Windows.Forms.TabPage();
            this.zedScopeRes = new ZedGraph.ZedGraphControl();
            this.popVoltageMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.popResume = new System.Windows.Forms.ToolStripMenuItem();
            this.popZoomOut = new System.Windows.Forms.ToolStripMenuItem();
            this.popZoomIn = new System.Windows.Forms.ToolStripMenuItem();
            this.popPartialZoom = new System.Windows.Forms.ToolStripMenuItem();
            this.grpDisplaySelect.SuspendLayout();
            this.grpMSpeed.SuspendLayout();
            this.grpVRange.SuspendLayout();
            this.grpRRange.SuspendLayout();
            this.grpCompareCompare.SuspendLayout();
            this.grpCompareModeSet.SuspendLayout();
            this.grpCompareAbs.SuspendLayout();
            this.grpCompareVMode.SuspendLayout();
            this.grpCompareHV.SuspendLayout();
            this.grpCompareLV.SuspendLayout();
            this.grpCompareRMode.SuspendLayout();
            this.grpCompareHR.SuspendLayout();
            this.grpCompareLR.SuspendLayout();
            this.grpMxBMxB.SuspendLayout();
            this.grpMxBMValueV.SuspendLayout();
            this.grpMxBBValueV.SuspendLayout();
            this.grpMxBMValueR.SuspendLayout();
            this.grpMxBBValueR.SuspendLayout();
            this.grpOtherSetupStatistics.SuspendLayout();
            this.grpOtherSetupTrigSource.SuspendLayout();
            this.grpOtherSetupTrigDelay.SuspendLayout();
            this.grpOtherSetupTrigTime.SuspendLayout();
            this.grpOtherSetupAverage.SuspendLayout();
            this.grpOtherSetupCount.SuspendLayout();
            this.grpSystemConfigFreq.SuspendLayout();
            this.grpSystemConfigAlarmSet.SuspendLayout();
            this.grpSystemConfigErrOut.SuspendLayout();
            this.grpEOMMode.SuspendLayout();
            this.panBasicConfig.SuspendLayout();
            this.panCompareConfig.SuspendLayout();
            this.panMaxB.SuspendLayout();
            this.panSetup.SuspendLayout();
            this.panSystemConfig.SuspendLayout();
            this.tabMain.SuspendLayout();
            this.tabMeter.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panDisplayValuePanel.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panControlPanel.SuspendLayout();
            this.tabStatisties.SuspendLayout();
            this.tabMainStatisties.SuspendLayout();
            this.tabSubStatisties.SuspendLayout();
            this.tabExcel.SuspendLayout();
            this.tabVoltageWave.SuspendLayout();
            this.tabResWave.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdStatisties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdExcel)).BeginInit();
            this.SuspendLayout();
            // 
            // tabMain
            // 
            this.tabMain.Controls.Add(this.tabMeter);
            this.tabMain.Controls.Add(this.tabStatisties);
            this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain.Location = new System.Drawing.Point(0, 25);
            this.tabMain.Name = "tabMain";
            this.tabMain.SelectedIndex = 0;
            this.tabMain.Size = new System.Drawing.Size(1024, 675);
            this.tabMain.TabIndex = 83;
            this.tabMain.SelectedIndexChanged += new System.EventHandler(this.tabMain_SelectedIndexChanged);
            // 
            // tabMeter
            // 
            this.tabMeter.Controls.Add(this.panel1);
            this.tabMeter.Controls.Add(this.panControlPanel);
            this.tabMeter.Location = new System.Drawing.Point(4, 22);
            this.tabMeter.Name = "tabMeter";
            this.tabMeter.Size = new System.Drawing.Size(1016, 649);
            this.tabMeter.TabIndex = 84;
            this.tabMeter.Text = "Meter";
            this.tabMeter.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pltDrawValue);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.panDisplayValuePanel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(320, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(696, 649);
            this.panel1.TabIndex = 85;
            // 
            // panDisplayValuePanel
            // 
            this.panDisplayValuePanel.Controls.Add(this.edtMeasureV);
            this.panDisplayValuePanel.Controls.Add(this.lblVoltageUnits);
            this.panDisplayValuePanel.Controls.Add(this.edtMeasureR);
            this.panDisplayValuePanel.Controls.Add(this.lblResistanceUnits);
            this.panDisplayValuePanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.panDisplayValuePanel.Location = new System.Drawing.Point(0, 0);
            this.panDisplayValuePanel.Name = "panDisplayValuePanel";
            this.panDisplayValuePanel.Size = new System.Drawing.Size(696, 60);
            this.panDisplayValuePanel.TabIndex = 86;
            this.panDisplayValuePanel.Resize += new System.EventHandler(this.panDisplayValuePanel_Resize);
            // 
            // edtMeasureV
            // 
            this.edtMeasureV.Location = new System.Drawing.Point(5, 10);
            this.edtMeasureV.Name = "edtMeasureV";
            this.edtMeasureV.Size = new System.Drawing.Size(230, 40);
            this.edtMeasureV.TabIndex = 87;
            // 
            // lblVoltageUnits
            // 
            this.lblVoltageUnits.Location = new System.Drawing.Point(240, 22);
            this.lblVoltageUnits.Name = "lblVoltageUnits";
            this.lblVoltageUnits.Size = new System.Drawing.Size(50, 20);
            this.lblVoltageUnits.TabIndex = 88;
            this.lblVoltageUnits.Text = "V";
            // 
            // edtMeasureR
            // 
            this.edtMeasureR.Location = new System.Drawing.Point(406, 10);
            this.edtMeasureR.Name = "edtMeasureR";
            this.edtMeasureR.Size = new System.Drawing.Size(230, 40);
            this.edtMeasureR.TabIndex = 89;
            // 
            // lblResistanceUnits
            // 
            this.lblResistanceUnits.Location = new System.Drawing.Point(641, 22);
            this.lblResistanceUnits.Name = "lblResistanceUnits";
            this.lblResistanceUnits.Size = new System.Drawing.Size(50, 20);
            this.lblResistanceUnits.TabIndex = 90;
            this.lblResistanceUnits.Text = "Ω";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lblVoltWarn);
            this.panel2.Controls.Add(this.lblResWarn);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 60);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(696, 30);
            this.panel2.TabIndex = 91;
            // 
            // lblVoltWarn
            // 
            this.lblVoltWarn.Location = new System.Drawing.Point(5, 6);
            this.lblVoltWarn.Name = "lblVoltWarn";
            this.lblVoltWarn.Size = new System.Drawing.Size(200, 18);
            this.lblVoltWarn.TabIndex = 92;
            this.lblVoltWarn.Text = "Voltage IN";
            // 
            // lblResWarn
            // 
            this.lblResWarn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblResWarn.Location = new System.Drawing.Point(491, 6);
            this.lblResWarn.Name = "lblResWarn";
            this.lblResWarn.Size = new System.Drawing.Size(200, 18);
            this.lblResWarn.TabIndex = 93;
            this.lblResWarn.Text = "Resistance IN";
            this.lblResWarn.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // pltDrawValue
            // 
            this.pltDrawValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pltDrawValue.Location = new System.Drawing.Point(0, 90);
            this.pltDrawValue.Name = "pltDrawValue";
            this.pltDrawValue.Size = new System.Drawing.Size(696, 559);
            this.pltDrawValue.TabIndex = 94;
            this.pltDrawValue.OnMouseDown += new AxiPlotLibrary.IiPlotXEvents_OnMouseDownEventHandler(this.pltDrawValue_OnMouseDown);
            // 
            // panControlPanel
            // 
            this.panControlPanel.AutoScroll = true;
            this.panControlPanel.Controls.Add(this.panSystemConfig);
            this.panControlPanel.Controls.Add(this.panSetup);
            this.panControlPanel.Controls.Add(this.panMaxB);
            this.panControlPanel.Controls.Add(this.panCompareConfig);
            this.panControlPanel.Controls.Add(this.panBasicConfig);
            this.panControlPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.panControlPanel.Enabled = false;
            this.panControlPanel.Location = new System.Drawing.Point(0, 0);
            this.panControlPanel.Name = "panControlPanel";
            this.panControlPanel.Size = new System.Drawing.Size(320, 649);
            this.panControlPanel.TabIndex = 95;
            // 
            // panBasicConfig
            // 
            this.panBasicConfig.Controls.Add(this.grpRRange);
            this.panBasicConfig.Controls.Add(this.grpVRange);
            this.panBasicConfig.Controls.Add(this.grpMSpeed);
            this.panBasicConfig.Controls.Add(this.grpDisplaySelect);
            this.panBasicConfig.Dock = System.Windows.Forms.DockStyle.Top;
            this.panBasicConfig.Name = "panBasicConfig";
            this.panBasicConfig.Size = new System.Drawing.Size(300, 222);
            this.panBasicConfig.TabIndex = 78;
            this.panBasicConfig.TitleText = "Basic Config";
            // 
            // panCompareConfig
            // 
            this.panCompareConfig.Controls.Add(this.grpCompareLR);
            this.panCompareConfig.Controls.Add(this.grpCompareHR);
            this.panCompareConfig.Controls.Add(this.grpCompareRMode);
            this.panCompareConfig.Controls.Add(this.grpCompareLV);
            this.panCompareConfig.Controls.Add(this.grpCompareHV);
            this.panCompareConfig.Controls.Add(this.grpCompareVMode);
            this.panCompareConfig.Controls.Add(this.grpCompareAbs);
            this.panCompareConfig.Controls.Add(this.grpCompareModeSet);
            this.panCompareConfig.Controls.Add(this.grpCompareCompare);
            this.panCompareConfig.Dock = System.Windows.Forms.DockStyle.Top;
            this.panCompareConfig.Name = "panCompareConfig";
            this.panCompareConfig.Size = new System.Drawing.Size(300, 472);
            this.panCompareConfig.TabIndex = 79;
            this.panCompareConfig.TitleText = "Compare Config";
            // 
            // panMaxB
            // 
            this.panMaxB.Controls.Add(this.grpMxBBValueR);
            this.panMaxB.Controls.Add(this.grpMxBMValueR);
            this.panMaxB.Controls.Add(this.grpMxBBValueV);
            this.panMaxB.Controls.Add(this.grpMxBMValueV);
            this.panMaxB.Controls.Add(this.grpMxBMxB);
            this.panMaxB.Dock = System.Windows.Forms.DockStyle.Top;
            this.panMaxB.Name = "panMaxB";
            this.panMaxB.Size = new System.Drawing.Size(300, 272);
            this.panMaxB.TabIndex = 80;
            this.panMaxB.TitleText = "Mx+B";
            // 
            // panSetup
            // 
            this.panSetup.Controls.Add(this.grpOtherSetupCount);
            this.panSetup.Controls.Add(this.grpOtherSetupAverage);
            this.panSetup.Controls.Add(this.grpOtherSetupTrigTime);
            this.panSetup.Controls.Add(this.grpOtherSetupTrigDelay);
            this.panSetup.Controls.Add(this.grpOtherSetupTrigSource);
            this.panSetup.Controls.Add(this.grpOtherSetupStatistics);
            this.panSetup.Dock = System.Windows.Forms.DockStyle.Top;
            this.panSetup.Name = "panSetup";
            this.panSetup.Size = new System.Drawing.Size(300, 322);
            this.panSetup.TabIndex = 81;
            this.panSetup.TitleText = "Other Setup";
            // 
            // panSystemConfig
            // 
            this.panSystemConfig.Controls.Add(this.grpEOMMode);
            this.panSystemConfig.Controls.Add(this.grpSystemConfigErrOut);
            this.panSystemConfig.Controls.Add(this.grpSystemConfigAlarmSet);
            this.panSystemConfig.Controls.Add(this.grpSystemConfigFreq);
            this.panSystemConfig.Dock = System.Windows.Forms.DockStyle.Top;
            this.panSystemConfig.Name = "panSystemConfig";
            this.panSystemConfig.Size = new System.Drawing.Size(300, 250);
            this.panSystemConfig.TabIndex = 82;
            this.panSystemConfig.TitleText = "System Config";
            // 
            // barToolBar
            // 
            this.barToolBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.barToolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnOnLine,
            this.btnOffLine,
            this.btnTrig,
            this.btnClear,
            this.btnExport});
            this.barToolBar.Location = new System.Drawing.Point(0, 0);
            this.barToolBar.Name = "barToolBar";
            this.barToolBar.Size = new System.Drawing.Size(1024, 25);
            this.barToolBar.TabIndex = 0;
            // 
            // btnOnLine
            // 
            this.btnOnLine.Name = "btnOnLine";
            this.btnOnLine.Text = "On Line";
            this.btnOnLine.Click += new System.EventHandler(this.btnOnLine_Click);
            // 
            // btnOffLine
            // 
            this.btnOffLine.Enabled = false;
            this.btnOffLine.Name = "btnOffLine";
            this.btnOffLine.Text = "Off Line";
            this.btnOffLine.Click += new System.EventHandler(this.btnOffLine_Click);
            // 
            // btnTrig
            // 
            this.btnTrig.Enabled = false;
            this.btnTrig.Name = "btnTrig";
            this.btnTrig.Text = "Trig";
            this.btnTrig.Click += new System.EventHandler(this.btnTrig_Click);
            // 
            // btnClear
            // 
            this.btnClear.Enabled = false;
            this.btnClear.Name = "btnClear";
            this.btnClear.Text = "Clear";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnExport
            // 
            this.btnExport.Enabled = false;
            this.btnExport.Name = "btnExport";
            this.btnExport.Text = "Export";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // grpDisplaySelect
            // 
            this.grpDisplaySelect.Controls.Add(this.rdbDisplaySelectVR);
            this.grpDisplaySelect.Controls.Add(this.rdbDisplaySelectV);
            this.grpDisplaySelect.Controls.Add(this.rdbDisplaySelectR);
            this.grpDisplaySelect.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpDisplaySelect.Name = "grpDisplaySelect";
            this.grpDisplaySelect.Size = new System.Drawing.Size(300, 50);
            this.grpDisplaySelect.TabIndex = 3;
            this.grpDisplaySelect.Text = "Display";
            // 
            // rdbDisplaySelectVR
            // 
            this.rdbDisplaySelectVR.Location = new System.Drawing.Point(10, 20);
            this.rdbDisplaySelectVR.Name = "rdbDisplaySelectVR";
            this.rdbDisplaySelectVR.Size = new System.Drawing.Size(90, 22);
            this.rdbDisplaySelectVR.TabIndex = 0;
            this.rdbDisplaySelectVR.TabStop = true;
            this.rdbDisplaySelectVR.Text = "V+R";
            this.rdbDisplaySelectVR.Click += new System.EventHandler(this.rdbDisplaySelectVR_Click);
            // 
            // rdbDisplaySelectV
            // 
            this.rdbDisplaySelectV.Location = new System.Drawing.Point(105, 20);
            this.rdbDisplaySelectV.Name = "rdbDisplaySelectV";
            this.rdbDisplaySelectV.Size = new System.Drawing.Size(90, 22);
            this.rdbDisplaySelectV.TabIndex = 1;
            this.rdbDisplaySelectV.TabStop = true;
            this.rdbDisplaySelectV.Text = "V";
            this.rdbDisplaySelectV.Click += new System.EventHandler(this.rdbDisplaySelectV_Click);
            // 
            // rdbDisplaySelectR
            // 
            this.rdbDisplaySelectR.Location = new System.Drawing.Point(200, 20);
            this.rdbDisplaySelectR.Name = "rdbDisplaySelectR";
            this.rdbDisplaySelectR.Size = new System.Drawing.Size(90, 22);
            this.rdbDisplaySelectR.TabIndex = 2;
            this.rdbDisplaySelectR.TabStop = true;
            this.rdbDisplaySelectR.Text = "R";
            this.rdbDisplaySelectR.Click += new System.EventHandler(this.rdbDisplaySelectR_Click);
            // 
            // grpMSpeed
            // 
            this.grpMSpeed.Controls.Add(this.cbxMSpeed);
            this.grpMSpeed.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpMSpeed.Name = "grpMSpeed";
            this.grpMSpeed.Size = new System.Drawing.Size(300, 50);
            this.grpMSpeed.TabIndex = 5;
            this.grpMSpeed.Text = "Speed";
            // 
            // cbxMSpeed
            // 
            this.cbxMSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxMSpeed.Items.AddRange(new object[] {
            "SLOW",
            "MEDIUM",
            "FAST",
            "EXFAST"});
            this.cbxMSpeed.Location = new System.Drawing.Point(10, 20);
            this.cbxMSpeed.Name = "cbxMSpeed";
            this.cbxMSpeed.Size = new System.Drawing.Size(200, 21);
            this.cbxMSpeed.TabIndex = 4;
            this.cbxMSpeed.SelectedIndexChanged += new System.EventHandler(this.cbxMSpeed_SelectedIndexChanged);
            // 
            // grpVRange
            // 
            this.grpVRange.Controls.Add(this.cbxVRange);
            this.grpVRange.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpVRange.Name = "grpVRange";
            this.grpVRange.Size = new System.Drawing.Size(300, 50);
            this.grpVRange.TabIndex = 7;
            this.grpVRange.Text = "Voltage Range";
            // 
            // cbxVRange
            // 
            this.cbxVRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxVRange.Items.AddRange(new object[] {
            "AUTO",
            "6 V",
            "60 V",
            "300 V"});
            this.cbxVRange.Location = new System.Drawing.Point(10, 20);
            this.cbxVRange.Name = "cbxVRange";
            this.cbxVRange.Size = new System.Drawing.Size(200, 21);
            this.cbxVRange.TabIndex = 6;
            this.cbxVRange.SelectedIndexChanged += new System.EventHandler(this.cbxVRange_SelectedIndexChanged);
            // 
            // grpRRange
            // 
            this.grpRRange.Controls.Add(this.cbxRRange);
            this.grpRRange.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpRRange.Name = "grpRRange";
            this.grpRRange.Size = new System.Drawing.Size(300, 50);
            this.grpRRange.TabIndex = 9;
            this.grpRRange.Text = "Resistance Range";
            // 
            // cbxRRange
            // 
            this.cbxRRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxRRange.Items.AddRange(new object[] {
            "AUTO",
            "3 mΩ",
            "30 mΩ",
            "300 mΩ",
            "3 Ω",
            "30 Ω",
            "300 Ω",
            "3000 Ω"});
            this.cbxRRange.Location = new System.Drawing.Point(10, 20);
            this.cbxRRange.Name = "cbxRRange";
            this.cbxRRange.Size = new System.Drawing.Size(200, 21);
            this.cbxRRange.TabIndex = 8;
            this.cbxRRange.SelectedIndexChanged += new System.EventHandler(this.cbxRRange_SelectedIndexChanged);
            // 
            // grpCompareCompare
            // 
            this.grpCompareCompare.Controls.Add(this.rdbCompareOn);
            this.grpCompareCompare.Controls.Add(this.rdbCompareOff);
            this.grpCompareCompare.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpCompareCompare.Name = "grpCompareCompare";
            this.grpCompareCompare.Size = new System.Drawing.Size(300, 50);
            this.grpCompareCompare.TabIndex = 12;
            this.grpCompareCompare.Text = "Compare";
            // 
            // rdbCompareOn
            // 
            this.rdbCompareOn.Location = new System.Drawing.Point(10, 20);
            this.rdbCompareOn.Name = "rdbCompareOn";
            this.rdbCompareOn.Size = new System.Drawing.Size(130, 22);
            this.rdbCompareOn.TabIndex = 10;
            this.rdbCompareOn.TabStop = true;
            this.rdbCompareOn.Text = "On";
            this.rdbCompareOn.Click += new System.EventHandler(this.rdbCompareOn_Click);
            // 
            // rdbCompareOff
            // 
            this.rdbCompareOff.Location = new System.Drawing.Point(150, 20);
            this.rdbCompareOff.Name = "rdbCompareOff";
            this.rdbCompareOff.Size = new System.Drawing.Size(130, 22);
            this.rdbCompareOff.TabIndex = 11;
            this.rdbCompareOff.TabStop = true;
            this.rdbCompareOff.Text = "Off";
            this.rdbCompareOff.Click += new System.EventHandler(this.rdbCompareOff_Click);
            // 
            // grpCompareModeSet
            // 
            this.grpCompareModeSet.Controls.Add(this.rdbCompareModeSetAuto);
            this.grpCompareModeSet.Controls.Add(this.rdbCompareModeSetManu);
            this.grpCompareModeSet.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpCompareModeSet.Name = "grpCompareModeSet";
            this.grpCompareModeSet.Size = new System.Drawing.Size(300, 50);
            this.grpCompareModeSet.TabIndex = 15;
            this.grpCompareModeSet.Text = "Mode";
            // 
            // rdbCompareModeSetAuto
            // 
            this.rdbCompareModeSetAuto.Location = new System.Drawing.Point(10, 20);
            this.rdbCompareModeSetAuto.Name = "rdbCompareModeSetAuto";
            this.rdbCompareModeSetAuto.Size = new System.Drawing.Size(130, 22);
            this.rdbCompareModeSetAuto.TabIndex = 13;
            this.rdbCompareModeSetAuto.TabStop = true;
            this.rdbCompareModeSetAuto.Text = "Auto";
            this.rdbCompareModeSetAuto.Click += new System.EventHandler(this.rdbCompareModeSetAuto_Click);
            // 
            // rdbCompareModeSetManu
            // 
            this.rdbCompareModeSetManu.Location = new System.Drawing.Point(150, 20);
            this.rdbCompareModeSetManu.Name = "rdbCompareModeSetManu";
            this.rdbCompareModeSetManu.Size = new System.Drawing.Size(130, 22);
            this.rdbCompareModeSetManu.TabIndex = 14;
            this.rdbCompareModeSetManu.TabStop = true;
            this.rdbCompareModeSetManu.Text = "Manual";
            this.rdbCompareModeSetManu.Click += new System.EventHandler(this.rdbCompareModeSetManu_Click);
            // 
            // grpCompareAbs
            // 
            this.grpCompareAbs.Controls.Add(this.rdbCompareAbsSetOn);
            this.grpCompareAbs.Controls.Add(this.rdbCompareAbsSetOff);
            this.grpCompareAbs.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpCompareAbs.Name = "grpCompareAbs";
            this.grpCompareAbs.Size = new System.Drawing.Size(300, 50);
            this.grpCompareAbs.TabIndex = 18;
            this.grpCompareAbs.Text = "ABS";
            // 
            // rdbCompareAbsSetOn
            // 
            this.rdbCompareAbsSetOn.Location = new System.Drawing.Point(10, 20);
            this.rdbCompareAbsSetOn.Name = "rdbCompareAbsSetOn";
            this.rdbCompareAbsSetOn.Size = new System.Drawing.Size(130, 22);
            this.rdbCompareAbsSetOn.TabIndex = 16;
            this.rdbCompareAbsSetOn.TabStop = true;
            this.rdbCompareAbsSetOn.Text = "On";
            this.rdbCompareAbsSetOn.Click += new System.EventHandler(this.rdbCompareAbsSetOn_Click);
            // 
            // rdbCompareAbsSetOff
            // 
            this.rdbCompareAbsSetOff.Location = new System.Drawing.Point(150, 20);
            this.rdbCompareAbsSetOff.Name = "rdbCompareAbsSetOff";
            this.rdbCompareAbsSetOff.Size = new System.Drawing.Size(130, 22);
            this.rdbCompareAbsSetOff.TabIndex = 17;
            this.rdbCompareAbsSetOff.TabStop = true;
            this.rdbCompareAbsSetOff.Text = "Off";
            this.rdbCompareAbsSetOff.Click += new System.EventHandler(this.rdbCompareAbsSetOff_Click);
            // 
            // grpCompareVMode
            // 
            this.grpCompareVMode.Controls.Add(this.rdbVModeHL);
            this.grpCompareVMode.Controls.Add(this.rdbVModeRef);
            this.grpCompareVMode.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpCompareVMode.Name = "grpCompareVMode";
            this.grpCompareVMode.Size = new System.Drawing.Size(300, 50);
            this.grpCompareVMode.TabIndex = 21;
            this.grpCompareVMode.Text = "Voltage Mode";
            // 
            // rdbVModeHL
            // 
            this.rdbVModeHL.Location = new System.Drawing.Point(10, 20);
            this.rdbVModeHL.Name = "rdbVModeHL";
            this.rdbVModeHL.Size = new System.Drawing.Size(130, 22);
            this.rdbVModeHL.TabIndex = 19;
            this.rdbVModeHL.TabStop = true;
            this.rdbVModeHL.Text = "H/L";
            this.rdbVModeHL.Click += new System.EventHandler(this.rdbVModeHL_Click);
            // 
            // rdbVModeRef
            // 
            this.rdbVModeRef.Location = new System.Drawing.Point(150, 20);
            this.rdbVModeRef.Name = "rdbVModeRef";
            this.rdbVModeRef.Size = new System.Drawing.Size(130, 22);
            this.rdbVModeRef.TabIndex = 20;
            this.rdbVModeRef.TabStop = true;
            this.rdbVModeRef.Text = "Ref/%";
            this.rdbVModeRef.Click += new System.EventHandler(this.rdbVModeRef_Click);
            // 
            // grpCompareHV
            // 
            this.grpCompareHV.Controls.Add(this.edtHVV);
            this.grpCompareHV.Controls.Add(this.label2);
            this.grpCompareHV.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpCompareHV.Name = "grpCompareHV";
            this.grpCompareHV.Size = new System.Drawing.Size(300, 50);
            this.grpCompareHV.TabIndex = 24;
            this.grpCompareHV.Text = "High Voltage";
            // 
            // edtHVV
            // 
            this.edtHVV.DisplayFormat = "N5";
            this.edtHVV.Location = new System.Drawing.Point(10, 20);
            this.edtHVV.MaxValue = 9.99999D;
            this.edtHVV.Name = "edtHVV";
            this.edtHVV.Size = new System.Drawing.Size(150, 20);
            this.edtHVV.TabIndex = 22;
            this.edtHVV.ValueChanged += new System.EventHandler(this.edtHVV_ValueChanged);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(170, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 18);
            this.label2.TabIndex = 23;
            this.label2.Text = "V";
            // 
            // grpCompareLV
            // 
            this.grpCompareLV.Controls.Add(this.edtLVV);
            this.grpCompareLV.Controls.Add(this.lblCompareLV);
            this.grpCompareLV.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpCompareLV.Name = "grpCompareLV";
            this.grpCompareLV.Size = new System.Drawing.Size(300, 50);
            this.grpCompareLV.TabIndex = 27;
            this.grpCompareLV.Text = "Low Voltage";
            // 
            // edtLVV
            // 
            this.edtLVV.DisplayFormat = "N5";
            this.edtLVV.Location = new System.Drawing.Point(10, 20);
            this.edtLVV.MaxValue = 9.99999D;
            this.edtLVV.Name = "edtLVV";
            this.edtLVV.Size = new System.Drawing.Size(150, 20);
            this.edtLVV.TabIndex = 25;
            this.edtLVV.ValueChanged += new System.EventHandler(this.edtLVV_ValueChanged);
            // 
            // lblCompareLV
            // 
            this.lblCompareLV.Location = new System.Drawing.Point(170, 22);
            this.lblCompareLV.Name = "lblCompareLV";
            this.lblCompareLV.Size = new System.Drawing.Size(60, 18);
            this.lblCompareLV.TabIndex = 26;
            this.lblCompareLV.Text = "V";
            // 
            // grpCompareRMode
            // 
            this.grpCompareRMode.Controls.Add(this.rdbRModeHL);
            this.grpCompareRMode.Controls.Add(this.rdbRModeRef);
            this.grpCompareRMode.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpCompareRMode.Name = "grpCompareRMode";
            this.grpCompareRMode.Size = new System.Drawing.Size(300, 50);
            this.grpCompareRMode.TabIndex = 30;
            this.grpCompareRMode.Text = "Resistance Mode";
            // 
            // rdbRModeHL
            // 
            this.rdbRModeHL.Location = new System.Drawing.Point(10, 20);
            this.rdbRModeHL.Name = "rdbRModeHL";
            this.rdbRModeHL.Size = new System.Drawing.Size(130, 22);
            this.rdbRModeHL.TabIndex = 28;
            this.rdbRModeHL.TabStop = true;
            this.rdbRModeHL.Text = "H/L";
            this.rdbRModeHL.Click += new System.EventHandler(this.rdbRModeHL_Click);
            // 
            // rdbRModeRef
            // 
            this.rdbRModeRef.Location = new System.Drawing.Point(150, 20);
            this.rdbRModeRef.Name = "rdbRModeRef";
            this.rdbRModeRef.Size = new System.Drawing.Size(130, 22);
            this.rdbRModeRef.TabIndex = 29;
            this.rdbRModeRef.TabStop = true;
            this.rdbRModeRef.Text = "Ref/%";
            this.rdbRModeRef.Click += new System.EventHandler(this.rdbRModeRef_Click);
            // 
            // grpCompareHR
            // 
            this.grpCompareHR.Controls.Add(this.edtHRR);
            this.grpCompareHR.Controls.Add(this.lblCompareHR);
            this.grpCompareHR.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpCompareHR.Name = "grpCompareHR";
            this.grpCompareHR.Size = new System.Drawing.Size(300, 50);
            this.grpCompareHR.TabIndex = 33;
            this.grpCompareHR.Text = "High Resistance";
            // 
            // edtHRR
            // 
            this.edtHRR.DisplayFormat = "N4";
            this.edtHRR.Location = new System.Drawing.Point(10, 20);
            this.edtHRR.MaxValue = 9.9999D;
            this.edtHRR.Name = "edtHRR";
            this.edtHRR.Size = new System.Drawing.Size(150, 20);
            this.edtHRR.TabIndex = 31;
            this.edtHRR.ValueChanged += new System.EventHandler(this.edtHRR_ValueChanged);
            // 
            // lblCompareHR
            // 
            this.lblCompareHR.Location = new System.Drawing.Point(170, 22);
            this.lblCompareHR.Name = "lblCompareHR";
            this.lblCompareHR.Size = new System.Drawing.Size(60, 18);
            this.lblCompareHR.TabIndex = 32;
            this.lblCompareHR.Text = "Ω";
            // 
            // grpCompareLR
            // 
            this.grpCompareLR.Controls.Add(this.edtLRR);
            this.grpCompareLR.Controls.Add(this.lblCompareLR);
            this.grpCompareLR.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpCompareLR.Name = "grpCompareLR";
            this.grpCompareLR.Size = new System.Drawing.Size(300, 50);
            this.grpCompareLR.TabIndex = 36;
            this.grpCompareLR.Text = "Low Resistance";
            // 
            // edtLRR
            // 
            this.edtLRR.DisplayFormat = "N4";
            this.edtLRR.Location = new System.Drawing.Point(10, 20);
            this.edtLRR.MaxValue = 9.9999D;
            this.edtLRR.Name = "edtLRR";
            this.edtLRR.Size = new System.Drawing.Size(150, 20);
            this.edtLRR.TabIndex = 34;
            this.edtLRR.ValueChanged += new System.EventHandler(this.edtLRR_ValueChanged);
            // 
            // lblCompareLR
            // 
            this.lblCompareLR.Location = new System.Drawing.Point(170, 22);
            this.lblCompareLR.Name = "lblCompareLR";
            this.lblCompareLR.Size = new System.Drawing.Size(60, 18);
            this.lblCompareLR.TabIndex = 35;
            this.lblCompareLR.Text = "Ω";
            // 
            // grpMxBMxB
            // 
            this.grpMxBMxB.Controls.Add(this.rdbMxBOn);
            this.grpMxBMxB.Controls.Add(this.rdbMxBOff);
            this.grpMxBMxB.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpMxBMxB.Name = "grpMxBMxB";
            this.grpMxBMxB.Size = new System.Drawing.Size(300, 50);
            this.grpMxBMxB.TabIndex = 39;
            this.grpMxBMxB.Text = "Mx+B";
            // 
            // rdbMxBOn
            // 
            this.rdbMxBOn.Location = new System.Drawing.Point(10, 20);
            this.rdbMxBOn.Name = "rdbMxBOn";
            this.rdbMxBOn.Size = new System.Drawing.Size(130, 22);
            this.rdbMxBOn.TabIndex = 37;
            this.rdbMxBOn.TabStop = true;
            this.rdbMxBOn.Text = "On";
            this.rdbMxBOn.Click += new System.EventHandler(this.rdbMxBOn_Click);
            // 
            // rdbMxBOff
            // 
            this.rdbMxBOff.Location = new System.Drawing.Point(150, 20);
            this.rdbMxBOff.Name = "rdbMxBOff";
            this.rdbMxBOff.Size = new System.Drawing.Size(130, 22);
            this.rdbMxBOff.TabIndex = 38;
            this.rdbMxBOff.TabStop = true;
            this.rdbMxBOff.Text = "Off";
            this.rdbMxBOff.Click += new System.EventHandler(this.rdbMxBOff_Click);
            // 
            // grpMxBMValueV
            // 
            this.grpMxBMValueV.Controls.Add(this.edtMValueV);
            this.grpMxBMValueV.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpMxBMValueV.Name = "grpMxBMValueV";
            this.grpMxBMValueV.Size = new System.Drawing.Size(300, 50);
            this.grpMxBMValueV.TabIndex = 41;
            this.grpMxBMValueV.Text = "M Value (V)";
            // 
            // edtMValueV
            // 
            this.edtMValueV.DisplayFormat = "N5";
            this.edtMValueV.Location = new System.Drawing.Point(10, 20);
            this.edtMValueV.Name = "edtMValueV";
            this.edtMValueV.Size = new System.Drawing.Size(150, 20);
            this.edtMValueV.TabIndex = 40;
            this.edtMValueV.Value = 1D;
            this.edtMValueV.ValueChanged += new System.EventHandler(this.edtMValueV_ValueChanged);
            // 
            // grpMxBBValueV
            // 
            this.grpMxBBValueV.Controls.Add(this.edtBValueV);
            this.grpMxBBValueV.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpMxBBValueV.Name = "grpMxBBValueV";
            this.grpMxBBValueV.Size = new System.Drawing.Size(300, 50);
            this.grpMxBBValueV.TabIndex = 43;
            this.grpMxBBValueV.Text = "B Value (V)";
            // 
            // edtBValueV
            // 
            this.edtBValueV.DisplayFormat = "N5";
            this.edtBValueV.Location = new System.Drawing.Point(10, 20);
            this.edtBValueV.Name = "edtBValueV";
            this.edtBValueV.Size = new System.Drawing.Size(150, 20);
            this.edtBValueV.TabIndex = 42;
            this.edtBValueV.ValueChanged += new System.EventHandler(this.edtBValueV_ValueChanged);
            // 
            // grpMxBMValueR
            // 
            this.grpMxBMValueR.Controls.Add(this.edtMValueR);
            this.grpMxBMValueR.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpMxBMValueR.Name = "grpMxBMValueR";
            this.grpMxBMValueR.Size = new System.Drawing.Size(300, 50);
            this.grpMxBMValueR.TabIndex = 45;
            this.grpMxBMValueR.Text = "M Value (R)";
            // 
            // edtMValueR
            // 
            this.edtMValueR.DisplayFormat = "N5";
            this.edtMValueR.Location = new System.Drawing.Point(10, 20);
            this.edtMValueR.Name = "edtMValueR";
            this.edtMValueR.Size = new System.Drawing.Size(150, 20);
            this.edtMValueR.TabIndex = 44;
            this.edtMValueR.Value = 1D;
            this.edtMValueR.ValueChanged += new System.EventHandler(this.edtMValueR_ValueChanged);
            // 
            // grpMxBBValueR
            // 
            this.grpMxBBValueR.Controls.Add(this.edtBValueR);
            this.grpMxBBValueR.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpMxBBValueR.Name = "grpMxBBValueR";
            this.grpMxBBValueR.Size = new System.Drawing.Size(300, 50);
            this.grpMxBBValueR.TabIndex = 47;
            this.grpMxBBValueR.Text = "B Value (R)";
            // 
            // edtBValueR
            // 
            this.edtBValueR.DisplayFormat = "N5";
            this.edtBValueR.Location = new System.Drawing.Point(10, 20);
            this.edtBValueR.Name = "edtBValueR";
            this.edtBValueR.Size = new System.Drawing.Size(150, 20);
            this.edtBValueR.TabIndex = 46;
            this.edtBValueR.ValueChanged += new System.EventHandler(this.edtBValueR_ValueChanged);
            // 
            // grpOtherSetupStatistics
            // 
            this.grpOtherSetupStatistics.Controls.Add(this.rdbStatisticsOn);
            this.grpOtherSetupStatistics.Controls.Add(this.rdbStatisticsOff);
            this.grpOtherSetupStatistics.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpOtherSetupStatistics.Name = "grpOtherSetupStatistics";
            this.grpOtherSetupStatistics.Size = new System.Drawing.Size(300, 50);
            this.grpOtherSetupStatistics.TabIndex = 50;
            this.grpOtherSetupStatistics.Text = "Statistics";
            // 
            // rdbStatisticsOn
            // 
            this.rdbStatisticsOn.Location = new System.Drawing.Point(10, 20);
            this.rdbStatisticsOn.Name = "rdbStatisticsOn";
            this.rdbStatisticsOn.Size = new System.Drawing.Size(130, 22);
            this.rdbStatisticsOn.TabIndex = 48;
            this.rdbStatisticsOn.TabStop = true;
            this.rdbStatisticsOn.Text = "On";
            this.rdbStatisticsOn.Click += new System.EventHandler(this.rdbStatisticsOn_Click);
            // 
            // rdbStatisticsOff
            // 
            this.rdbStatisticsOff.Location = new System.Drawing.Point(150, 20);
            this.rdbStatisticsOff.Name = "rdbStatisticsOff";
            this.rdbStatisticsOff.Size = new System.Drawing.Size(130, 22);
            this.rdbStatisticsOff.TabIndex = 49;
            this.rdbStatisticsOff.TabStop = true;
            this.rdbStatisticsOff.Text = "Off";
            this.rdbStatisticsOff.Click += new System.EventHandler(this.rdbStatisticsOff_Click);
            // 
            // grpOtherSetupTrigSource
            // 
            this.grpOtherSetupTrigSource.Controls.Add(this.rdbTrigSourceAuto);
            this.grpOtherSetupTrigSource.Controls.Add(this.rdbTrigSourceExt);
            this.grpOtherSetupTrigSource.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpOtherSetupTrigSource.Name = "grpOtherSetupTrigSource";
            this.grpOtherSetupTrigSource.Size = new System.Drawing.Size(300, 50);
            this.grpOtherSetupTrigSource.TabIndex = 53;
            this.grpOtherSetupTrigSource.Text = "Trig Source";
            // 
            // rdbTrigSourceAuto
            // 
            this.rdbTrigSourceAuto.Location = new System.Drawing.Point(10, 20);
            this.rdbTrigSourceAuto.Name = "rdbTrigSourceAuto";
            this.rdbTrigSourceAuto.Size = new System.Drawing.Size(130, 22);
            this.rdbTrigSourceAuto.TabIndex = 51;
            this.rdbTrigSourceAuto.TabStop = true;
            this.rdbTrigSourceAuto.Text = "Auto";
            this.rdbTrigSourceAuto.Click += new System.EventHandler(this.rdbTrigSourceAuto_Click);
            // 
            // rdbTrigSourceExt
            // 
            this.rdbTrigSourceExt.Location = new System.Drawing.Point(150, 20);
            this.rdbTrigSourceExt.Name = "rdbTrigSourceExt";
            this.rdbTrigSourceExt.Size = new System.Drawing.Size(130, 22);
            this.rdbTrigSourceExt.TabIndex = 52;
            this.rdbTrigSourceExt.TabStop = true;
            this.rdbTrigSourceExt.Text = "External";
            this.rdbTrigSourceExt.Click += new System.EventHandler(this.rdbTrigSourceExt_Click);
            // 
            // grpOtherSetupTrigDelay
            // 
            this.grpOtherSetupTrigDelay.Controls.Add(this.rdbOtherSetupTrigDelayOn);
            this.grpOtherSetupTrigDelay.Controls.Add(this.rdbOtherSetupTrigDelayOff);
            this.grpOtherSetupTrigDelay.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpOtherSetupTrigDelay.Name = "grpOtherSetupTrigDelay";
            this.grpOtherSetupTrigDelay.Size = new System.Drawing.Size(300, 50);
            this.grpOtherSetupTrigDelay.TabIndex = 56;
            this.grpOtherSetupTrigDelay.Text = "Trig Delay";
            // 
            // rdbOtherSetupTrigDelayOn
            // 
            this.rdbOtherSetupTrigDelayOn.Location = new System.Drawing.Point(10, 20);
            this.rdbOtherSetupTrigDelayOn.Name = "rdbOtherSetupTrigDelayOn";
            this.rdbOtherSetupTrigDelayOn.Size = new System.Drawing.Size(130, 22);
            this.rdbOtherSetupTrigDelayOn.TabIndex = 54;
            this.rdbOtherSetupTrigDelayOn.TabStop = true;
            this.rdbOtherSetupTrigDelayOn.Text = "On";
            this.rdbOtherSetupTrigDelayOn.Click += new System.EventHandler(this.rdbOtherSetupTrigDelayOn_Click);
            // 
            // rdbOtherSetupTrigDelayOff
            // 
            this.rdbOtherSetupTrigDelayOff.Location = new System.Drawing.Point(150, 20);
            this.rdbOtherSetupTrigDelayOff.Name = "rdbOtherSetupTrigDelayOff";
            this.rdbOtherSetupTrigDelayOff.Size = new System.Drawing.Size(130, 22);
            this.rdbOtherSetupTrigDelayOff.TabIndex = 55;
            this.rdbOtherSetupTrigDelayOff.TabStop = true;
            this.rdbOtherSetupTrigDelayOff.Text = "Off";
            this.rdbOtherSetupTrigDelayOff.Click += new System.EventHandler(this.rdbOtherSetupTrigDelayOff_Click);
            // 
            // grpOtherSetupTrigTime
            // 
            this.grpOtherSetupTrigTime.Controls.Add(this.edtTrigDelay);
            this.grpOtherSetupTrigTime.Controls.Add(this.label6);
            this.grpOtherSetupTrigTime.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpOtherSetupTrigTime.Name = "grpOtherSetupTrigTime";
            this.grpOtherSetupTrigTime.Size = new System.Drawing.Size(300, 50);
            this.grpOtherSetupTrigTime.TabIndex = 59;
            this.grpOtherSetupTrigTime.Text = "Delay Time";
            // 
            // edtTrigDelay
            // 
            this.edtTrigDelay.DisplayFormat = "N3";
            this.edtTrigDelay.Location = new System.Drawing.Point(10, 20);
            this.edtTrigDelay.MaxValue = 9.999D;
            this.edtTrigDelay.Name = "edtTrigDelay";
            this.edtTrigDelay.Size = new System.Drawing.Size(150, 20);
            this.edtTrigDelay.TabIndex = 57;
            this.edtTrigDelay.ValueChanged += new System.EventHandler(this.edtTrigDelay_ValueChanged);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(170, 22);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(60, 18);
            this.label6.TabIndex = 58;
            this.label6.Text = "s";
            // 
            // grpOtherSetupAverage
            // 
            this.grpOtherSetupAverage.Controls.Add(this.rdbAverageOn);
            this.grpOtherSetupAverage.Controls.Add(this.rdbAverageOff);
            this.grpOtherSetupAverage.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpOtherSetupAverage.Name = "grpOtherSetupAverage";
            this.grpOtherSetupAverage.Size = new System.Drawing.Size(300, 50);
            this.grpOtherSetupAverage.TabIndex = 62;
            this.grpOtherSetupAverage.Text = "Average";
            // 
            // rdbAverageOn
            // 
            this.rdbAverageOn.Location = new System.Drawing.Point(10, 20);
            this.rdbAverageOn.Name = "rdbAverageOn";
            this.rdbAverageOn.Size = new System.Drawing.Size(130, 22);
            this.rdbAverageOn.TabIndex = 60;
            this.rdbAverageOn.TabStop = true;
            this.rdbAverageOn.Text = "On";
            this.rdbAverageOn.Click += new System.EventHandler(this.rdbAverageOn_Click);
            // 
            // rdbAverageOff
            // 
            this.rdbAverageOff.Location = new System.Drawing.Point(150, 20);
            this.rdbAverageOff.Name = "rdbAverageOff";
            this.rdbAverageOff.Size = new System.Drawing.Size(130, 22);
            this.rdbAverageOff.TabIndex = 61;
            this.rdbAverageOff.TabStop = true;
            this.rdbAverageOff.Text = "Off";
            this.rdbAverageOff.Click += new System.EventHandler(this.rdbAverageOff_Click);
            // 
            // grpOtherSetupCount
            // 
            this.grpOtherSetupCount.Controls.Add(this.edtOtherSteupCount);
            this.grpOtherSetupCount.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpOtherSetupCount.Name = "grpOtherSetupCount";
            this.grpOtherSetupCount.Size = new System.Drawing.Size(300, 50);
            this.grpOtherSetupCount.TabIndex = 64;
            this.grpOtherSetupCount.Text = "Count";
            // 
            // edtOtherSteupCount
            // 
            this.edtOtherSteupCount.Location = new System.Drawing.Point(10, 20);
            this.edtOtherSteupCount.Name = "edtOtherSteupCount";
            this.edtOtherSteupCount.Size = new System.Drawing.Size(150, 20);
            this.edtOtherSteupCount.TabIndex = 63;
            this.edtOtherSteupCount.ValueChanged += new System.EventHandler(this.edtOtherSteupCount_ValueChanged);
            // 
            // grpSystemConfigFreq
            // 
            this.grpSystemConfigFreq.Controls.Add(this.rdbSystemConfig50HZ);
            this.grpSystemConfigFreq.Controls.Add(this.rdbSystemConfig60HZ);
            this.grpSystemConfigFreq.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpSystemConfigFreq.Name = "grpSystemConfigFreq";
            this.grpSystemConfigFreq.Size = new System.Drawing.Size(300, 50);
            this.grpSystemConfigFreq.TabIndex = 67;
            this.grpSystemConfigFreq.Text = "Line Frequency";
            // 
            // rdbSystemConfig50HZ
            // 
            this.rdbSystemConfig50HZ.Location = new System.Drawing.Point(10, 20);
            this.rdbSystemConfig50HZ.Name = "rdbSystemConfig50HZ";
            this.rdbSystemConfig50HZ.Size = new System.Drawing.Size(130, 22);
            this.rdbSystemConfig50HZ.TabIndex = 65;
            this.rdbSystemConfig50HZ.TabStop = true;
            this.rdbSystemConfig50HZ.Text = "50 Hz";
            this.rdbSystemConfig50HZ.Click += new System.EventHandler(this.rdbSystemConfig50HZ_Click);
            // 
            // rdbSystemConfig60HZ
            // 
            this.rdbSystemConfig60HZ.Location = new System.Drawing.Point(150, 20);
            this.rdbSystemConfig60HZ.Name = "rdbSystemConfig60HZ";
            this.rdbSystemConfig60HZ.Size = new System.Drawing.Size(130, 22);
            this.rdbSystemConfig60HZ.TabIndex = 66;
            this.rdbSystemConfig60HZ.TabStop = true;
            this.rdbSystemConfig60HZ.Text = "60 Hz";
            this.rdbSystemConfig60HZ.Click += new System.EventHandler(this.rdbSystemConfig60HZ_Click);
            // 
            // grpSystemConfigAlarmSet
            // 
            this.grpSystemConfigAlarmSet.Controls.Add(this.cbxAlarmSet);
            this.grpSystemConfigAlarmSet.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpSystemConfigAlarmSet.Name = "grpSystemConfigAlarmSet";
            this.grpSystemConfigAlarmSet.Size = new System.Drawing.Size(300, 50);
            this.grpSystemConfigAlarmSet.TabIndex = 69;
            this.grpSystemConfigAlarmSet.Text = "Alarm";
            // 
            // cbxAlarmSet
            // 
            this.cbxAlarmSet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxAlarmSet.Items.AddRange(new object[] {
            "All",
            "Display",
            "Beeper"});
            this.cbxAlarmSet.Location = new System.Drawing.Point(10, 20);
            this.cbxAlarmSet.Name = "cbxAlarmSet";
            this.cbxAlarmSet.Size = new System.Drawing.Size(200, 21);
            this.cbxAlarmSet.TabIndex = 68;
            this.cbxAlarmSet.SelectedIndexChanged += new System.EventHandler(this.cbxAlarmSet_SelectedIndexChanged);
            // 
            // grpSystemConfigErrOut
            // 
            this.grpSystemConfigErrOut.Controls.Add(this.rdbSync);
            this.grpSystemConfigErrOut.Controls.Add(this.rdbAsync);
            this.grpSystemConfigErrOut.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpSystemConfigErrOut.Name = "grpSystemConfigErrOut";
            this.grpSystemConfigErrOut.Size = new System.Drawing.Size(300, 50);
            this.grpSystemConfigErrOut.TabIndex = 72;
            this.grpSystemConfigErrOut.Text = "Error Output";
            // 
            // rdbSync
            // 
            this.rdbSync.Location = new System.Drawing.Point(10, 20);
            this.rdbSync.Name = "rdbSync";
            this.rdbSync.Size = new System.Drawing.Size(130, 22);
            this.rdbSync.TabIndex = 70;
            this.rdbSync.TabStop = true;
            this.rdbSync.Text = "Sync";
            this.rdbSync.Click += new System.EventHandler(this.rdbSync_Click);
            // 
            // rdbAsync
            // 
            this.rdbAsync.Location = new System.Drawing.Point(150, 20);
            this.rdbAsync.Name = "rdbAsync";
            this.rdbAsync.Size = new System.Drawing.Size(130, 22);
            this.rdbAsync.TabIndex = 71;
            this.rdbAsync.TabStop = true;
            this.rdbAsync.Text = "Async";
            this.rdbAsync.Click += new System.EventHandler(this.rdbAsync_Click);
            // 
            // grpEOMMode
            // 
            this.grpEOMMode.Controls.Add(this.rdbHold);
            this.grpEOMMode.Controls.Add(this.rdbPulse);
            this.grpEOMMode.Controls.Add(this.lblPulseTime);
            this.grpEOMMode.Controls.Add(this.edtPulseTime);
            this.grpEOMMode.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpEOMMode.Name = "grpEOMMode";
            this.grpEOMMode.Size = new System.Drawing.Size(300, 78);
            this.grpEOMMode.TabIndex = 77;
            this.grpEOMMode.Text = "EOM Mode";
            // 
            // rdbHold
            // 
            this.rdbHold.Location = new System.Drawing.Point(10, 20);
            this.rdbHold.Name = "rdbHold";
            this.rdbHold.Size = new System.Drawing.Size(130, 22);
            this.rdbHold.TabIndex = 73;
            this.rdbHold.TabStop = true;
            this.rdbHold.Text = "Hold";
            this.rdbHold.Click += new System.EventHandler(this.rdbHold_Click);
            // 
            // rdbPulse
            // 
            this.rdbPulse.Location = new System.Drawing.Point(150, 20);
            this.rdbPulse.Name = "rdbPulse";
            this.rdbPulse.Size = new System.Drawing.Size(130, 22);
            this.rdbPulse.TabIndex = 74;
            this.rdbPulse.TabStop = true;
            this.rdbPulse.Text = "Pulse";
            this.rdbPulse.Click += new System.EventHandler(this.rdbPulse_Click);
            // 
            // lblPulseTime
            // 
            this.lblPulseTime.Location = new System.Drawing.Point(10, 50);
            this.lblPulseTime.Name = "lblPulseTime";
            this.lblPulseTime.Size = new System.Drawing.Size(80, 18);
            this.lblPulseTime.TabIndex = 75;
            this.lblPulseTime.Text = "Pulse (s)";
            // 
            // edtPulseTime
            // 
            this.edtPulseTime.DisplayFormat = "N3";
            this.edtPulseTime.Location = new System.Drawing.Point(95, 48);
            this.edtPulseTime.MaxValue = 9.999D;
            this.edtPulseTime.Name = "edtPulseTime";
            this.edtPulseTime.Size = new System.Drawing.Size(150, 20);
            this.edtPulseTime.TabIndex = 76;
            this.edtPulseTime.ValueChanged += new System.EventHandler(this.edtPulseTime_ValueChanged);
            // 
            // tabStatisties
            // 
            this.tabStatisties.Controls.Add(this.tabMainStatisties);
            this.tabStatisties.Location = new System.Drawing.Point(4, 22);
            this.tabStatisties.Name = "tabStatisties";
            this.tabStatisties.Size = new System.Drawing.Size(1016, 649);
            this.tabStatisties.TabIndex = 96;
            this.tabStatisties.Text = "Statistics";
            this.tabStatisties.UseVisualStyleBackColor = true;
            // 
            // tabMainStatisties
            // 
            this.tabMainStatisties.Controls.Add(this.tabSubStatisties);
            this.tabMainStatisties.Controls.Add(this.tabExcel);
            this.tabMainStatisties.Controls.Add(this.tabVoltageWave);
            this.tabMainStatisties.Controls.Add(this.tabResWave);
            this.tabMainStatisties.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMainStatisties.Location = new System.Drawing.Point(0, 25);
            this.tabMainStatisties.Name = "tabMainStatisties";
            this.tabMainStatisties.SelectedIndex = 0;
            this.tabMainStatisties.Size = new System.Drawing.Size(1024, 675);
            this.tabMainStatisties.TabIndex = 97;
            this.tabMainStatisties.SelectedIndexChanged += new System.EventHandler(this.tabMainStatisties_SelectedIndexChanged);
            // 
            // tabSubStatisties
            // 
            this.tabSubStatisties.Controls.Add(this.grdStatisties);
            this.tabSubStatisties.Location = new System.Drawing.Point(4, 22);
            this.tabSubStatisties.Name = "tabSubStatisties";
            this.tabSubStatisties.Size = new System.Drawing.Size(1016, 649);
            this.tabSubStatisties.TabIndex = 98;
            this.tabSubStatisties.Text = "Statistics";
            this.tabSubStatisties.UseVisualStyleBackColor = true;
            // 
            // grdStatisties
            // 
            this.grdStatisties.AllowUserToAddRows = false;
            this.grdStatisties.AllowUserToDeleteRows = false;
            this.grdStatisties.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colStatRu,
            this.colStatSI,
            this.colStatS,
            this.colStatCp,
            this.colCpk,
            this.colStatMax,
            this.colStatMaxIndex,
            this.colStatMin,
            this.colStatMinIndex,
            this.colStatPassTotal});
            this.grdStatisties.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdStatisties.Location = new System.Drawing.Point(0, 0);
            this.grdStatisties.Name = "grdStatisties";
            this.grdStatisties.ReadOnly = true;
            this.grdStatisties.RowHeadersVisible = false;
            this.grdStatisties.Size = new System.Drawing.Size(1016, 649);
            this.grdStatisties.TabIndex = 99;
            this.grdStatisties.Resize += new System.EventHandler(this.grdStatisties_Resize);
            // 
            // colStatRu
            // 
            this.colStatRu.HeaderText = "Mean";
            this.colStatRu.Name = "colStatRu";
            this.colStatRu.ReadOnly = true;
            // 
            // colStatSI
            // 
            this.colStatSI.HeaderText = "Population SD";
            this.colStatSI.Name = "colStatSI";
            this.colStatSI.ReadOnly = true;
            // 
            // colStatS
            // 
            this.colStatS.HeaderText = "Sample SD";
            this.colStatS.Name = "colStatS";
            this.colStatS.ReadOnly = true;
            // 
            // colStatCp
            // 
            this.colStatCp.HeaderText = "Cp";
            this.colStatCp.Name = "colStatCp";
            this.colStatCp.ReadOnly = true;
            // 
            // colCpk
            // 
            this.colCpk.HeaderText = "Cpk";
            this.colCpk.Name = "colCpk";
            this.colCpk.ReadOnly = true;
            // 
            // colStatMax
            // 
            this.colStatMax.HeaderText = "Max";
            this.colStatMax.Name = "colStatMax";
            this.colStatMax.ReadOnly = true;
            // 
            // colStatMaxIndex
            // 
            this.colStatMaxIndex.HeaderText = "Index";
            this.colStatMaxIndex.Name = "colStatMaxIndex";
            this.colStatMaxIndex.ReadOnly = true;
            // 
            // colStatMin
            // 
            this.colStatMin.HeaderText = "Min";
            this.colStatMin.Name = "colStatMin";
            this.colStatMin.ReadOnly = true;
            // 
            // colStatMinIndex
            // 
            this.colStatMinIndex.HeaderText = "Index";
            this.colStatMinIndex.Name = "colStatMinIndex";
            this.colStatMinIndex.ReadOnly = true;
            // 
            // colStatPassTotal
            // 
            this.colStatPassTotal.HeaderText = "Pass/Total";
            this.colStatPassTotal.Name = "colStatPassTotal";
            this.colStatPassTotal.ReadOnly = true;
            // 
            // tabExcel
            // 
            this.tabExcel.Controls.Add(this.grdExcel);
            this.tabExcel.Location = new System.Drawing.Point(4, 22);
            this.tabExcel.Name = "tabExcel";
            this.tabExcel.Size = new System.Drawing.Size(1016, 649);
            this.tabExcel.TabIndex = 100;
            this.tabExcel.Text = "Records";
            this.tabExcel.UseVisualStyleBackColor = true;
            // 
            // grdExcel
            // 
            this.grdExcel.AllowUserToAddRows = false;
            this.grdExcel.AllowUserToDeleteRows = false;
            this.grdExcel.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.grdExcelNum,
            this.grdExcelVolt,
            this.grdExcelRes,
            this.grdExcelPass,
            this.grdExcelDateTime});
            this.grdExcel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdExcel.Location = new System.Drawing.Point(0, 0);
            this.grdExcel.Name = "grdExcel";
            this.grdExcel.ReadOnly = true;
            this.grdExcel.RowHeadersVisible = false;
            this.grdExcel.Size = new System.Drawing.Size(1016, 649);
            this.grdExcel.TabIndex = 101;
            this.grdExcel.Resize += new System.EventHandler(this.grdExcel_Resize);
            // 
            // grdExcelNum
            // 
            this.grdExcelNum.HeaderText = "No.";
            this.grdExcelNum.Name = "grdExcelNum";
            this.grdExcelNum.ReadOnly = true;
            // 
            // grdExcelVolt
            // 
            this.grdExcelVolt.HeaderText = "Voltage";
            this.grdExcelVolt.Name = "grdExcelVolt";
            this.grdExcelVolt.ReadOnly = true;
            // 
            // grdExcelRes
            // 
            this.grdExcelRes.HeaderText = "Resistance";
            this.grdExcelRes.Name = "grdExcelRes";
            this.grdExcelRes.ReadOnly = true;
            // 
            // grdExcelPass
            // 
            this.grdExcelPass.HeaderText = "Pass";
            this.grdExcelPass.Name = "grdExcelPass";
            this.grdExcelPass.ReadOnly = true;
            // 
            // grdExcelDateTime
            // 
            this.grdExcelDateTime.HeaderText = "Date Time";
            this.grdExcelDateTime.Name = "grdExcelDateTime";
            this.grdExcelDateTime.ReadOnly = true;
            // 
            // tabVoltageWave
            // 
            this.tabVoltageWave.Controls.Add(this.zedScopeVolt);
            this.tabVoltageWave.Location = new System.Drawing.Point(4, 22);
            this.tabVoltageWave.Name = "tabVoltageWave";
            this.tabVoltageWave.Size = new System.Drawing.Size(1016, 649);
            this.tabVoltageWave.TabIndex = 102;
            this.tabVoltageWave.Text = "Voltage Wave";
            this.tabVoltageWave.UseVisualStyleBackColor = true;
            // 
            // zedScopeVolt
            // 
            this.zedScopeVolt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zedScopeVolt.Location = new System.Drawing.Point(0, 0);
            this.zedScopeVolt.Name = "zedScopeVolt";
            this.zedScopeVolt.Size = new System.Drawing.Size(1016, 649);
            this.zedScopeVolt.TabIndex = 103;
            // 
            // tabResWave
            // 
            this.tabResWave.Controls.Add(this.zedScopeRes);
            this.tabResWave.Location = new System.Drawing.Point(4, 22);
            this.tabResWave.Name = "tabResWave";
            this.tabResWave.Size = new System.Drawing.Size(1016, 649);
            this.tabResWave.TabIndex = 104;
            this.tabResWave.Text = "Resistance Wave";
            this.tabResWave.UseVisualStyleBackColor = true;
            // 
            // zedScopeRes
            // 
            this.zedScopeRes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zedScopeRes.Location = new System.Drawing.Point(0, 0);
            this.zedScopeRes.Name = "zedScopeRes";
            this.zedScopeRes.Size = new System.Drawing.Size(1016, 649);
            this.zedScopeRes.TabIndex = 105;
            // 
            // popVoltageMenu
            // 
            this.popVoltageMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.popResume,
            this.popZoomOut,
            this.popZoomIn,
            this.popPartialZoom});
            this.popVoltageMenu.Name = "popVoltageMenu";
            this.popVoltageMenu.Size = new System.Drawing.Size(150, 92);
            // 
            // popResume
            // 
            this.popResume.Name = "popResume";
            this.popResume.Size = new System.Drawing.Size(149, 22);
            this.popResume.Text = "Resume";
            this.popResume.Click += new System.EventHandler(this.popResume_Click);
            // 
            // popZoomOut
            // 
            this.popZoomOut.Name = "popZoomOut";
            this.popZoomOut.Size = new System.Drawing.Size(149, 22);
            this.popZoomOut.Text = "Zoom Out";
            this.popZoomOut.Click += new System.EventHandler(this.popZoomOut_Click);
            // 
            // popZoomIn
            // 
            this.popZoomIn.Name = "popZoomIn";
            this.popZoomIn.Size = new System.Drawing.Size(149, 22);
            this.popZoomIn.Text = "Zoom In";
            this.popZoomIn.Click += new System.EventHandler(this.popZoomIn_Click);
            // 
            // popPartialZoom
            // 
            this.popPartialZoom.Name = "popPartialZoom";
            this.popPartialZoom.Size = new System.Drawing.Size(149, 22);
            this.popPartialZoom.Text = "Partial Zoom";
            this.popPartialZoom.Click += new System.EventHandler(this.popPartialZoom_Click);
            // 
            // PV5100Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 700);
            this.Controls.Add(this.tabMain);
            this.Controls.Add(this.barToolBar);
            this.Name = "PV5100Form";
            this.Text = "PV5100";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PV5100Form_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.grdStatisties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdExcel)).EndInit();
            this.tabResWave.ResumeLayout(false);
            this.tabVoltageWave.ResumeLayout(false);
            this.tabExcel.ResumeLayout(false);
            this.tabSubStatisties.ResumeLayout(false);
            this.tabMainStatisties.ResumeLayout(false);
            this.tabStatisties.ResumeLayout(false);
            this.panControlPanel.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panDisplayValuePanel.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tabMeter.ResumeLayout(false);
            this.tabMain.ResumeLayout(false);
            this.panSystemConfig.ResumeLayout(false);
            this.panSetup.ResumeLayout(false);
            this.panMaxB.ResumeLayout(false);
            this.panCompareConfig.ResumeLayout(false);
            this.panBasicConfig.ResumeLayout(false);
            this.grpEOMMode.ResumeLayout(false);
            this.grpSystemConfigErrOut.ResumeLayout(false);
            this.grpSystemConfigAlarmSet.ResumeLayout(false);
            this.grpSystemConfigFreq.ResumeLayout(false);
            this.grpOtherSetupCount.ResumeLayout(false);
            this.grpOtherSetupAverage.ResumeLayout(false);
            this.grpOtherSetupTrigTime.ResumeLayout(false);
            this.grpOtherSetupTrigDelay.ResumeLayout(false);
            this.grpOtherSetupTrigSource.ResumeLayout(false);
            this.grpOtherSetupStatistics.ResumeLayout(false);
            this.grpMxBBValueR.ResumeLayout(false);
            this.grpMxBMValueR.ResumeLayout(false);
            this.grpMxBBValueV.ResumeLayout(false);
            this.grpMxBMValueV.ResumeLayout(false);
            this.grpMxBMxB.ResumeLayout(false);
            this.grpCompareLR.ResumeLayout(false);
            this.grpCompareHR.ResumeLayout(false);
            this.grpCompareRMode.ResumeLayout(false);
            this.grpCompareLV.ResumeLayout(false);
            this.grpCompareHV.ResumeLayout(false);
            this.grpCompareVMode.ResumeLayout(false);
            this.grpCompareAbs.ResumeLayout(false);
            this.grpCompareModeSet.ResumeLayout(false);
            this.grpCompareCompare.ResumeLayout(false);
            this.grpRRange.ResumeLayout(false);
            this.grpVRange.ResumeLayout(false);
            this.grpMSpeed.ResumeLayout(false);
            this.grpDisplaySelect.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
