using System.Collections.Generic;

namespace OutlookNExpress
{
    internal static class GlobalVariables
    {
        // Filter dialog: fltrtyp "1" must contain, "2" must NOT contain
        public static bool FilterApply = false;
        public static string fltrtyp = "";

        // Licence activation (buyFrm)
        public static string ProductCode = "OutlookNExpress";
        public static string Help = WebFunctionClass.ServerURL + "help";
        public static string UserDashboardURL = WebFunctionClass.ServerURL + "dashboard";
        public static bool IsRegistered = false;
        public static string ActivationCode = "";
        public static string DeviceIDinLM = "";
        public static bool EvaluateON = false;

        // Set once from the machine; without WMI (Mono) the disk and processor IDs stay empty
        public static string HardDrive_ID = GlobalClass.GetWMIValue("Win32_DiskDrive", "SerialNumber");
        public static string MAC_ID = GlobalClass.GetMACAddress();
        public static string Processor_ID = GlobalClass.GetWMIValue("Win32_Processor", "ProcessorId");
    }

    internal static class BlockedData
    {
        // Keywords that mails must and must not contain, kept by FilterForm
        public static List<string> TempEmailMust_List = new List<string>();
        public static List<string> TempEmailMustNOT_List = new List<string>();
    }
}
