// Stand-in for the fingerprint reader and its vendor's SDK (neither exists on this machine): one
// 260x300 reader whose images are a generated 8-bit grey ridge pattern. It posts no window
// messages; on the real reader, placing a finger does that.
using System;

namespace SecuGen.FDxSDKPro.Windows
{
    public enum SGFPMDeviceName
    {
        DEV_AUTO
    }

    public enum SGFPMPortAddr
    {
        USB_AUTO_DETECT
    }

    public enum SGFPMTemplateFormat
    {
        TEMPLATE_FORMAT_ANSI378
    }

    public enum SGFPM_Errors
    {
        SGFDX_ERROR_NONE = 0,
        SGFDX_ERROR_FUNCTION_FAILED = 2
    }

    public class SGFPMDeviceInfoParam
    {
        public int ImageWidth;
        public int ImageHeight;
    }

    public class SGFingerPrintManager
    {
        private const int Width = 260;
        private const int Height = 300;
        // The SDK's codes for "function failed" and "invalid parameter".
        private const int FunctionFailed = (int)SGFPM_Errors.SGFDX_ERROR_FUNCTION_FAILED;
        private const int InvalidParameter = 3;

        private bool _initialized;
        private bool _opened;

        public SGFPMTemplateFormat TemplateFormat { get; private set; }
        public bool AutoOnEvent { get; private set; }
        public int WindowHandle { get; private set; }

        public int Init(SGFPMDeviceName deviceName)
        {
            _initialized = true;
            return (int)SGFPM_Errors.SGFDX_ERROR_NONE;
        }

        public int OpenDevice(int port)
        {
            if (!_initialized)
                return FunctionFailed;
            _opened = true;
            return (int)SGFPM_Errors.SGFDX_ERROR_NONE;
        }

        public int SetTemplateFormat(SGFPMTemplateFormat format)
        {
            TemplateFormat = format;
            return (int)SGFPM_Errors.SGFDX_ERROR_NONE;
        }

        public int GetDeviceInfo(SGFPMDeviceInfoParam info)
        {
            if (!_opened)
                return FunctionFailed;
            info.ImageWidth = Width;
            info.ImageHeight = Height;
            return (int)SGFPM_Errors.SGFDX_ERROR_NONE;
        }

        public int EnableAutoOnEvent(bool enable, int windowHandle)
        {
            if (!_opened)
                return FunctionFailed;
            AutoOnEvent = enable;
            WindowHandle = windowHandle;
            return (int)SGFPM_Errors.SGFDX_ERROR_NONE;
        }

        /// <summary>
        /// Fills the buffer, one byte a pixel row by row, with rings of ridges around the centre.
        /// </summary>
        public int GetImage(byte[] buffer)
        {
            if (!_opened)
                return FunctionFailed;
            if (buffer == null || buffer.Length < Width * Height)
                return InvalidParameter;

            for (var y = 0; y < Height; y++)
            {
                for (var x = 0; x < Width; x++)
                {
                    var distance = Math.Sqrt(Math.Pow(x - Width / 2, 2) + Math.Pow((y - Height / 2) * 0.8, 2));
                    buffer[y * Width + x] = (byte)(127.5 + 127.5 * Math.Cos(distance / 2.5));
                }
            }
            return (int)SGFPM_Errors.SGFDX_ERROR_NONE;
        }

        public int CloseDevice()
        {
            _opened = false;
            return (int)SGFPM_Errors.SGFDX_ERROR_NONE;
        }
    }
}
