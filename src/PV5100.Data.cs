/*
 * Exposes the latest reading to the host by name. GetDataNameList advertises Voltage and
 * Resistance, both with data type 0. GetData copies the matching field of the shared CMeasureData
 * record into the caller's ref parameter.
 */
using System.Collections.Generic;
using IT9000InterfaceDll;

namespace PV5100
{
    public partial class PV5100 : IIT9000Data, IIT9000Plugin, IIT9000Action
    {
        public List<CDataField> GetDataNameList()
        {
            List<CDataField> cDataFieldList = null;
            try
            {
                cDataFieldList = new List<CDataField>();
                CDataField cDataField = new CDataField();
                cDataField.DataName = "Voltage";
                cDataField.iDataType = 0;
                cDataFieldList.Add(cDataField);
                cDataField = new CDataField();
                cDataField.DataName = "Resistance";
                cDataField.iDataType = 0;
                cDataFieldList.Add(cDataField);
            }
            catch { }
            return cDataFieldList;
        }

        public void GetData(string DataName, ref object Value)
        {
            // The record is created in Initialize, so a call made before Initialize dereferences a
            // null FcMeasureData.
            if (DataName.ToLower() == "voltage")
            {
                // The double is boxed into Value; for an unknown name, Value keeps whatever the
                // caller passed in.
                Value = FcMeasureData.V;
            }
            else if (DataName.ToLower() == "resistance")
            {
                Value = FcMeasureData.R;
            }
        }

        public void SetData(string DataName, object Value)
        {

        }
    }
}
