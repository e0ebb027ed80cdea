using Prism.Commands;
using Prism.Mvvm;

namespace VELRANOR.Desktop.License
{
    /// <summary>
    /// Shows the licence message and the computer number, and tries the unlock code entered.
    /// </summary>
    public class LicenseDialogViewModel : BindableBase
    {
        private readonly Licensing _licensing;
        private string _message;
        private string _unlockCode = string.Empty;

        public LicenseDialogViewModel(Licensing licensing)
        {
            _licensing = licensing;
            Message = licensing.ErrorMessage;
            ComputerSerial = licensing.GetComputerSerial();
            UnlockCommand = new DelegateCommand(Unlock);
        }

        public DelegateCommand UnlockCommand { get; private set; }

        public int ComputerSerial { get; }

        public string Message
        {
            get { return _message; }
            set { SetProperty(ref _message, value); }
        }

        public string UnlockCode
        {
            get { return _unlockCode; }
            set { SetProperty(ref _unlockCode, value); }
        }

        /// <summary>
        /// Shows the library's answer to the unlock code.
        /// </summary>
        private void Unlock()
        {
            Message = _licensing.TryUnlockCode(UnlockCode) ? "The license is unlocked." : _licensing.ErrorMessage;
        }
    }
}
