/*
 * Publishes the plugin's action list to the host and handles action calls by name. GetActionList
 * builds two parameterless entries, each with an empty parameter-type array that matches its zero
 * count. ExceuteAction compares the lowercased action name with fixed names and returns when one
 * matches.
 */
using System.Collections.Generic;
using IT9000InterfaceDll;

namespace PV5100
{
    public partial class PV5100 : IIT9000Data, IIT9000Plugin, IIT9000Action
    {
        public List<CActionField> GetActionList()
        {
            // This stays null only if building the list throws, because the empty catch then
            // returns it unchanged.
            List<CActionField> cActionFieldList = null;
            try
            {
                cActionFieldList = new List<CActionField>();
                CActionField cActionField = new CActionField();
                cActionField.ActionFunctionName = "SetInputOn";
                cActionField.ActionParamterCount = 0;
                cActionField.ParamTypeList = new int[] { };
                cActionFieldList.Add(cActionField);
                cActionField = new CActionField();
                cActionField.ActionFunctionName = "SetInputOff";
                cActionField.ActionParamterCount = 0;
                cActionField.ParamTypeList = new int[] { };
                cActionFieldList.Add(cActionField);
            }
            catch { }
            return cActionFieldList;
        }

        public void ExceuteAction(string sActionName, string sParamters)
        {
            // ToLower makes the comparison case-insensitive, and a null action name throws here.
            if (sActionName.ToLower() == "setoutputon")
            {
                return;
            }
            if (sActionName.ToLower() == "setoutputoff")
            {
                return;
            }
            if (sActionName.ToLower() == "setvoltcurr")
            {
                return;
            }
        }
    }
}
