/*
 * Code-behind for the progress window. The constructor applies the font, font size, icon and
 * cancel-button label from resources. Assigning ViewModel picks the cancellable or the
 * non-cancellable layout and makes the view model the binding source. Window events call native
 * helpers once the window handle exists and once the window has loaded.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

using Valnovex.Schematics.Graphics.Localization;
using Valnovex.BELTEVIK.BELTEVIKErrLog;

namespace Valnovex.Schematics.Common.UI
{
    /// <summary>
    /// Interaction logic for ProgressView.xaml
    /// </summary>
    public partial class ProgressView : Window, IProgressView
    {
        private IViewModel _viewModel;

        public IViewModel ViewModel
        {
            get
            {
                return _viewModel;
            }
            set
            {
                _viewModel = value;
                // The layout is chosen from IsCancellable at assignment time and is not revisited;
                // this expects a ProgressInfoViewModel.
                UpdateForCancellation(_viewModel as ProgressInfoViewModel);
                this.DataContext = value;
            }
        }

        public ProgressView()
        {
            InitializeComponent();
            BindDataFromResource();
        }

        void Window_Loaded(object sender, RoutedEventArgs e)
        {
            SafeNativeMethods.HideIconAndCloseButton(this);
        }

        void Window_SourceInitialized(object sender, EventArgs e)
        {
            // SourceInitialized fires once the native handle exists, before the window appears, so
            // ViewModel must be assigned before Show.
            SafeNativeMethods.CenterWindowToOwner(_viewModel.ApplicationHWnd, this);
        }

        private void BindDataFromResource()
        {
            // Only a FormatException is caught and logged, and any assignments after the failing
            // line are skipped; other exceptions reach the constructor's caller.
            try
            {
                txtBlockDescription.FontFamily = new FontFamily(CommonUIResourceManager.GetString(0));
                string fontsize = CommonUIResourceManager.GetString(1);
                txtBlockDescription.FontSize = Converter.ToFloat(fontsize);
                imgInformation.Source = ConvertToBitMap(CommonUIResourceManager.GetIconByName("Icon"));
                cancelBtn.Content = CommonUIResourceManager.GetString(1002);

            }
            catch (FormatException formatException)
            {
                ErrLog.logError(formatException, true, true);
            }
        }

        private System.Windows.Media.Imaging.BitmapImage ConvertToBitMap(System.Drawing.Icon icon)
        {
            System.Windows.Media.Imaging.BitmapImage bitmap = null;
            // The System.Drawing icon is saved to memory in icon format and then decoded into a
            // WPF BitmapImage for the Image control.
            using (MemoryStream ms = new MemoryStream())
            {
                icon.Save(ms);
                ms.Position = 0;
                bitmap = new System.Windows.Media.Imaging.BitmapImage();
                bitmap.BeginInit();
                bitmap.CacheOption = System.Windows.Media.Imaging.BitmapCacheOption.OnLoad;
                bitmap.StreamSource = ms;
                bitmap.EndInit();
            }
            return bitmap;
        }

        private void UpdateForCancellation(ProgressInfoViewModel viewModel)
        {
            if (viewModel.IsCancellable)
            {
                // The cancellable layout is 23 units taller than the default 125 to make room for
                // the button row.
                this.Height = 148;
                imgInformation.Margin = new Thickness(10, 5, 0, 0);
                txtBlockDescription.Margin = new Thickness(15, 2, 10, 0);
                progressBar.Width = 313;
                progressBar.Margin = new Thickness(0, 5, 10, 0);
                cancelBtn.Visibility = Visibility.Visible;
            }
            else
            {
                UpdateForNoCancellation();
            }
        }

        private void UpdateForNoCancellation()
        {
            // Matches the window's default height and margins, with the cancel button collapsed so
            // its row takes no space.
            this.Height = 125;
            imgInformation.Margin = new Thickness(15, 5, 0, 0);
            txtBlockDescription.Margin = new Thickness(15, 5, 10, 0);
            progressBar.Width = 305;
            progressBar.Margin = new Thickness(0, 5, 15, 15);
            cancelBtn.Visibility = Visibility.Collapsed;
        }
    }
}
