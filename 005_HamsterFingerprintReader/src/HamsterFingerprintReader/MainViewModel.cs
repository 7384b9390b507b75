/*
 * View model for the capture window: it owns the reader wrapper, mirrors its Fingerprint, Status
 * and Error into its own properties, and offers capture, submit, skip and cancel commands.
 * Submitting saves the image and, on success, logs SUCCESS and shuts the application down; skip
 * and cancel log their own word and shut down. It registers itself in HandleInfo so the window's
 * message hook can reach it.
 */
using System;
using System.ComponentModel;
using System.Windows;

namespace HamsterFingerprintReader
{
    internal class MainViewModel : INotifyPropertyChanged
    {
        private Fingerprint _fingerprint;
        private CommandHandler _captureCommand;
        private CommandHandler _submitCommand;
        private CommandHandler _skipCommand;
        private CommandHandler _cancelCommand;
        private HamsterWrapper _hamsterModel;
        private string _status;
        private bool _isLoadingData;
        private bool _error;

        public Fingerprint Fingerprint
        {
            get
            {
                return _fingerprint;
            }
            set
            {
                if (value != _fingerprint)
                {
                    _fingerprint = value;
                    OnPropertyChanged("Fingerprint");
                }
            }
        }

        public bool IsLoadingData
        {
            get
            {
                return _isLoadingData;
            }
            set
            {
                if (value != _isLoadingData)
                {
                    _isLoadingData = value;
                    OnPropertyChanged("IsLoadingData");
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

        /// <summary>
        /// Stored without change notification; SubmitCommand's can-execute check reads it.
        /// </summary>
        public bool Error
        {
            get
            {
                return _error;
            }
            set
            {
                _error = value;
            }
        }

        public HamsterWrapper HamsterModel
        {
            get
            {
                return _hamsterModel;
            }
            set
            {
                _hamsterModel = value;
            }
        }

        public MainViewModel()
        {
            Initialize();
        }

        private void Initialize()
        {
            try
            {
                // Registered before the wrapper is built so the window can find this view model
                // even if the construction below throws.
                HandleInfo.GetInstance().MainViewModel = this;

                _hamsterModel = new HamsterWrapper();
                _hamsterModel.PropertyChanged += HamsterModelPropertyChanged;

                _hamsterModel.InitializeDevice();
            }
            catch (Exception ex)
            {
                // Any failure here is logged and swallowed, which leaves _hamsterModel null if the
                // wrapper constructor throws; the commands check for null for this reason.
                Logger.GetInstance().ExceptionLog(ex);
            }
        }

        void HamsterModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Whichever property the wrapper reports, all three are copied, so one notification
            // refreshes Fingerprint, Status and Error together.
            Fingerprint = _hamsterModel.Fingerprint;
            Status = _hamsterModel.Status;
            Error = _hamsterModel.Error;
        }

        public CommandHandler CaptureCommand
        {
            get
            {
                // Created on first access and cached, so the same instance is returned each time;
                // capture is always allowed.
                return _captureCommand ?? (_captureCommand = new CommandHandler((obj) => OnCaptureCommand(obj), (param) => true));
            }
        }

        private void OnCaptureCommand(object obj)
        {
            // Also run from a background task when the sensor reports a finger, so this can
            // execute off the UI thread.
            try
            {
                IsLoadingData = true;

                if (_hamsterModel != null)
                    _hamsterModel.GenerateImage();
            }
            catch (Exception ex)
            {
                Logger.GetInstance().ExceptionLog(ex);
            }
            finally
            {
                // Reset in finally so the loading flag clears even when capture throws.
                IsLoadingData = false;
            }
        }

        public CommandHandler SubmitCommand
        {
            get
            {
                // Submit is allowed only while Error is false, which the wrapper sets when the
                // device cannot be initialized or opened.
                return _submitCommand ?? (_submitCommand = new CommandHandler((obj) => OnSubmitCommand(obj), (param) => !Error));
            }
        }

        private void OnSubmitCommand(object obj)
        {
            try
            {
                // The null check short-circuits before SaveImage; a false result leaves the
                // wrapper's status message in place and keeps the application running.
                if (_hamsterModel != null
                    && _hamsterModel.SaveImage())
                {
                    Logger.GetInstance().Log("SUCCESS");

                    Application.Current.Shutdown();
                }
            }
            catch (Exception ex)
            {
                // Overwrites whatever status the wrapper set, since the exception escaped the
                // wrapper's own handling.
                Status = "An Error occured while submitting image. See log for details.";
                Logger.GetInstance().ExceptionLog(ex);
            }
        }

        public CommandHandler SkipCommand
        {
            get
            {
                return _skipCommand ?? (_skipCommand = new CommandHandler((obj) => OnSkipCommand(obj), (param) => true));
            }
        }

        private void OnSkipCommand(object obj)
        {
            try
            {
                // The word logged records how the window was closed: SUCCESS, SKIPPED or
                // CANCELLED.
                Logger.GetInstance().Log("SKIPPED");
                Application.Current.Shutdown();
            }
            catch (Exception ex)
            {
                Status = "An error occcured while skipping. See log for details.";
                Logger.GetInstance().ExceptionLog(ex);
            }
        }

        public CommandHandler CancelCommand
        {
            get
            {
                return _cancelCommand ?? (_cancelCommand = new CommandHandler((obj) => OnCancelCommand(obj), (param) => true));
            }
        }

        private void OnCancelCommand(object obj)
        {
            try
            {
                Logger.GetInstance().Log("CANCELLED");
                Application.Current.Shutdown();
            }
            catch (Exception ex)
            {
                Status = "An error occcured while canceling. See log for details.";
                Logger.GetInstance().ExceptionLog(ex);
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        public void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
