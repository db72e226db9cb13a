/*
 * Implements the host's plugin lifecycle for the instrument. Initialize creates the measurement
 * record and passes it with the hardware address to the form, then returns the form for the host
 * to display. GetData reads that same record. UpdateUILanguage and DisposePlug forward to the form
 * and return quietly if Initialize has not created it.
 */
using System;
using IT9000InterfaceDll;
using System.Windows.Forms;

namespace PV5100
{
    public partial class PV5100 : IIT9000Data, IIT9000Plugin, IIT9000Action
    {
        #region IIT9000Plugin 成员
        PV5100Form FForm;
        CMeasureData FcMeasureData;
        public string PlugName
        {
            get { return " PV5100"; }
        }

        public string Description
        {
            get { return "0;PowerMeter;1;PV5100"; }
        }

        public string Author
        {
            get { return "Zenrorix"; }
        }

        public string Version
        {
            get { return "V1.0"; }
        }

        public Form Initialize(int iHardwareAddr, bool bSingle)
        {
            try
            {
                FcMeasureData = new CMeasureData();
                FForm = new PV5100Form(iHardwareAddr, FcMeasureData);
                return FForm;
            }
            catch (Exception ex)
            {
                // Failures are shown in a message box and reported to the host as a null form.
                MessageBox.Show(ex.Message);
                return null;
            }
        }

        public void UpdateUILanguage(string sLanguage)
        {
            if (FForm == null) return;
            FForm.UpdateUILanguage(sLanguage);
        }

        public void UpdatePlug()
        {

        }

        public void DisposePlug()
        {
            if (FForm == null) return;
            FForm.CloseForm();
        }

        #endregion
    }
}
