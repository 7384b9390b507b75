/*
 * Maps numeric device and SDK result codes to user-facing messages. Each message is a constant
 * named Error followed by its code. GetErrorString builds that name, reads the constant through
 * reflection, and falls back to a generic message that includes the code.
 */
using System;
using System.Reflection;

namespace HamsterFingerprintReader
{
    internal static class ErrorConsts
    {
        /// <summary>
        /// The numeric suffix of each name is the lookup key, so renaming a constant or changing
        /// its digits silently sends that code to the generic fallback.
        /// </summary>
        public const string Error0 = "Function was successful";
        public const string Error1 = "Failed to create SGFPM instance.";
        public const string Error2 = "Function failed. (Various reasons)";
        public const string Error3 = "Invalid parameter";
        public const string Error4 = "Function is not used or not supported";
        public const string Error5 = "Cannot load device driver. Please ensure all drivers are installed.";
        public const string Error6 = "Cannot load Extraction module. Please ensure the device is plugged in.";
        public const string Error7 = "Cannot load matching module";
        public const string Error51 = "Failed to load driver sys file";
        public const string Error52 = "Failed to initialize device.";
        public const string Error53 = "Image data loss occured during capturing.";
        public const string Error54 = "Timeout occurred during capturing.";
        public const string Error55 = "Cannot find the device. Please ensure the device is plugged in.";
        public const string Error56 = "Cannot load device driver. Please ensure all drivers are installed.";
        public const string Error57 = "Wrong image - not recognized as a fingerpring image. Please try again.";
        public const string Error58 = "Not enough USB bandwith to complete the operation";
        public const string Error59 = "Device Exclusive Access Error. Cannot open the device exclusively.";
        public const string Error60 = "Failed to get Device Serial Number.";
        public const string Error101 = "Failed to unlock DLL.";
        public const string Error102 = "Extraction or Matching DLL is locked.";
        public const string Error103 = "Not matched for registration.";
        public const string Error104 = "Not matched for verification.";
        public const string Error105 = "Image data is locked.";
        public const string Error106 = "Extraction failed.";
        public const string Error107 = "False data.";
        public const string Error108 = "No search data. (Used in identification mode)";
        public const string Error109 = "Image quality too poor to extract minutiae.";

        public static string GetErrorString(int error)
        {
            Type type = typeof(ErrorConsts);
            // Constants are public static fields, so GetField finds them by name: 54 yields
            // Error54 and the timeout message, while 8 or -1 finds no field and gives null.
            FieldInfo field = type.GetField(string.Format("Error{0}", error));
            // Static fields are read with a null instance.
            object value = field != null ? field.GetValue(null) : null;

            if (value != null && !String.IsNullOrEmpty(value.ToString()))
                return value.ToString();

            // Reached for any code with no matching constant; for example 8 gives "An error
            // occured while processing: 8".
            return String.Format("An error occured while processing: {0}", error);
        }
    }
}
