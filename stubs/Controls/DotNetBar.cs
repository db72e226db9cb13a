// Stand-in for the commercial DevComponents DotNetBar control library, which no registry serves:
// plain Windows Forms controls with only the members that src/ and its designer code use.
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>A tool bar of ButtonItem.</summary>
    public class Bar : ToolStrip
    {
    }

    public class ButtonItem : ToolStripButton
    {
    }

    /// <summary>A panel showing TitleText as its title above its contents.</summary>
    public class ExpandablePanel : Panel
    {
        private readonly Label FTitle = new Label();

        public ExpandablePanel()
        {
            FTitle.Dock = DockStyle.Top;
            FTitle.Height = 22;
            FTitle.TextAlign = ContentAlignment.MiddleLeft;
            FTitle.Font = new Font(Control.DefaultFont, FontStyle.Bold);
            FTitle.BackColor = SystemColors.ActiveCaption;
            FTitle.ForeColor = SystemColors.ActiveCaptionText;
            Controls.Add(FTitle);
        }

        /// <summary>Keeps the title docked above every control added later.</summary>
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            FTitle.SendToBack();
        }

        public string TitleText
        {
            get { return FTitle.Text; }
            set { FTitle.Text = value; }
        }
    }
}

namespace DevComponents.DotNetBar.Controls
{
    /// <summary>A titled group.</summary>
    public class GroupPanel : GroupBox
    {
    }

    /// <summary>A read-only text column.</summary>
    public class DataGridViewLabelXColumn : DataGridViewTextBoxColumn
    {
    }
}

namespace DevComponents.Editors
{
    /// <summary>
    /// A number editor. Value is held to MaxValue, DisplayFormat ("N4") sets the decimals shown,
    /// and ValueChanged is raised whenever Value changes, by the user or by code.
    /// </summary>
    public class DoubleInput : NumericUpDown
    {
        private string FDisplayFormat = "N2";

        public DoubleInput()
        {
            Minimum = decimal.MinValue;
            Maximum = decimal.MaxValue;
            ThousandsSeparator = true;
            DecimalPlaces = 2;
        }

        public new double Value
        {
            get { return (double)base.Value; }
            set { base.Value = Math.Min(Math.Max((decimal)value, Minimum), Maximum); }
        }

        public double MaxValue
        {
            get { return (double)Maximum; }
            set { Maximum = (decimal)value; }
        }

        public string DisplayFormat
        {
            get { return FDisplayFormat; }
            set
            {
                FDisplayFormat = value;
                DecimalPlaces = int.Parse(value.Substring(1), CultureInfo.InvariantCulture);
            }
        }
    }

    /// <summary>A whole-number editor; ValueChanged is raised whenever Value changes.</summary>
    public class IntegerInput : NumericUpDown
    {
        public IntegerInput()
        {
            Minimum = int.MinValue;
            Maximum = int.MaxValue;
        }

        public new int Value
        {
            get { return (int)base.Value; }
            set { base.Value = value; }
        }
    }
}
