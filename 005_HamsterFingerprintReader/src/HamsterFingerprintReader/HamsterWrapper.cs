/*
 * Drives the fingerprint reader through the SDK's SGFingerPrintManager and exposes the latest
 * capture and a status text as bindable properties. InitializeDevice must run first: it
 * initializes the manager, opens the device and reads the image size, and GenerateImage depends on
 * both the open flag and that size. Each capture builds a grayscale bitmap from the raw buffer and
 * replaces Fingerprint, which SaveImage later writes out. Failures surface as Status messages from
 * ErrorConsts, and Error is set only when initialization or opening fails.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using SecuGen.FDxSDKPro.Windows;

namespace HamsterFingerprintReader
{
    internal class HamsterWrapper : INotifyPropertyChanged, IDisposable
    {
        private SGFingerPrintManager _manager;
        /// <summary>
        /// Set only when OpenDevice succeeds; GetImageDimensions, EnableAutoOnEvent and
        /// GenerateImage all check it before touching the device.
        /// </summary>
        private bool _deviceOpened;
        /// <summary>
        /// Both stay 0 until the device opens and its info is read.
        /// </summary>
        private int _imageWidth;
        private int _imageHeight;
        private Fingerprint _fingerprint;
        private string _status;
        private bool _error;

        public HamsterWrapper()
        {
            Initialize();
        }

        private void Initialize()
        {
            _fingerprint = new Fingerprint();
            _manager = new SGFingerPrintManager();
        }

        public void InitializeDevice()
        {
            ClearStatus();

            var result = _manager.Init(SGFPMDeviceName.DEV_AUTO);

            if (result == (int)SGFPM_Errors.SGFDX_ERROR_NONE)
            {
                OpenDevice();

                GetImageDimensions();
            }
            else
            {
                Status = ErrorConsts.GetErrorString(result);
                Error = true;
            }
        }

        /// <summary>
        /// Registers the window handle stored in HandleInfo for finger-on and finger-off
        /// notifications, so that handle must be set before this is called.
        /// </summary>
        public void EnableAutoOnEvent()
        {
            if(_deviceOpened)
                _manager.EnableAutoOnEvent(true, HandleInfo.GetInstance().Handle);
        }

        private void ClearStatus()
        {
            Status = string.Empty;
        }

        private void GetImageDimensions()
        {
            if (_deviceOpened)
            {
                var deviceInfo = new SGFPMDeviceInfoParam();

                _manager.GetDeviceInfo(deviceInfo);

                _imageWidth = deviceInfo.ImageWidth;

                _imageHeight = deviceInfo.ImageHeight;
            }
        }

        private void OpenDevice()
        {
            ClearStatus();

            var result = _manager.OpenDevice((int)SGFPMPortAddr.USB_AUTO_DETECT);

            if (result == (int)SGFPM_Errors.SGFDX_ERROR_NONE)
            {
                _manager.SetTemplateFormat(SGFPMTemplateFormat.TEMPLATE_FORMAT_ANSI378);
                _deviceOpened = true;
            }
            else
            {
                Status = ErrorConsts.GetErrorString(result);
                _deviceOpened = false;
                Error = true;
            }
        }
        
        public void GenerateImage()
        {
            ClearStatus();

            // One byte per pixel: a 260 by 300 sensor needs 78000 bytes.
            var imgData = new byte[_imageWidth * _imageHeight];
            // Without an open device nothing is captured, and that is reported as a failure.
            var result = (int)SGFPM_Errors.SGFDX_ERROR_FUNCTION_FAILED;

            if (_deviceOpened)
                result = _manager.GetImage(imgData);

            if (result == (int)SGFPM_Errors.SGFDX_ERROR_NONE)
            {
                // The old image is disposed only after the new Fingerprint has been published, so
                // listeners switch over before its bitmap is released.
                var previousImage = Fingerprint.Image;
                // The save path is read at capture time, so a path set after this wrapper was
                // built is used.
                Fingerprint = new Fingerprint()
                {
                    Image = BuildImage(imgData),
                    FilePath = FilePaths.GetInstance().SavePath
                };

                if (previousImage != null)
                    previousImage.Dispose();

            }
            else
            {
                // A failed capture only updates Status; Error is left as it was.
                Status = ErrorConsts.GetErrorString(result);
            }
        }

        public bool SaveImage()
        {
            ClearStatus();

            try
            {
                if (!ImageCaptured())
                {
                    Status = "Please capture an image before submitting.";
                    return false;
                }

                if (Fingerprint.SaveImage())
                {
                    Status = string.Format("Successfully saved file to: '{0}'", Fingerprint.FilePath);

                    return true;
                }

                Status = string.Format("An error occured while saving file to: '{0}'", Fingerprint.FilePath);

                return false;
            }
            catch (Exception ex)
            {
                // Exceptions from Image.Save become status text and are logged rather than
                // rethrown.
                Status = string.Format("An error occured while saving: '{0}'", ex.Message);
                Logger.GetInstance().ExceptionLog(ex);
                return false;
            }
        }

        private bool ImageCaptured()
        {
            if(Fingerprint.Image != null)
                return true;
            
            return false;
        }

        public Fingerprint Fingerprint
        {
            get
            {
                return _fingerprint;
            }
            set
            {
                // Setters raise PropertyChanged only when the value differs, by reference for
                // Fingerprint.
                if (value != _fingerprint)
                {
                    _fingerprint = value;
                    OnPropertyChanged("Fingerprint");
                }
            }
        }

        public string Status
        {
            get
            {
                return _status;
            }
            set
            {
                if (value != _status)
                {
                    _status = value;
                    OnPropertyChanged("Status");
                }
            }
        }

        public bool Error
        {
            get
            {
                return _error;
            }
            set
            {
                if (value != _error)
                {
                    _error = value;
                    OnPropertyChanged("Error");
                }
            }
        }

        /// <summary>
        /// Copies a row-major grayscale buffer into a bitmap: pixel (i, j) reads index j * width +
        /// i, so with width 260 pixel (5, 2) reads byte 525, and its value becomes equal red, green
        /// and blue.
        /// </summary>
        private Image BuildImage(byte[] imgData)
        {
            var bitMap = new Bitmap(_imageWidth, _imageHeight);

            for (var i = 0; i < bitMap.Width; i++)
            {
                for (var j = 0; j < bitMap.Height; j++)
                {
                    var imgValue = imgData[j * _imageWidth + i];

                    bitMap.SetPixel(i, j, Color.FromArgb(imgValue, imgValue, imgValue));
                }
            }
            
            return bitMap;
        }

        public event PropertyChangedEventHandler PropertyChanged;
        public void OnPropertyChanged(string propertyName)
        {
            // Copies the handler first so a subscriber removed concurrently cannot null it between
            // the check and the call.
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        private bool isDisposed = false;

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Closes the device once; later calls find isDisposed set and do nothing.
        /// </summary>
        public void Dispose(bool isDisposing)
        {
            if (!isDisposed && _manager != null)
            {
                _manager.CloseDevice();
                _manager = null;
            }

            isDisposed = true;
        }
    }
}
