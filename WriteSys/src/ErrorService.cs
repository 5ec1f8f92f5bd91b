/*
 * Implements IErrorService for WPF: ShowError and ShowWarning each display a modal message box
 * with only an OK button, titled Error or Warning and carrying the matching icon.
 */
using System;
using Bookvar.ServiceModel;
using System.Windows;

namespace WriteSys
{
    public class ErrorService : IErrorService
    {
        #region IErrorService 成员

        public void ShowError(string message)
        {
            MessageBox.Show(message, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
        }

        public void ShowWarning(string message)
        {
            MessageBox.Show(message, "Warning", MessageBoxButton.OK, MessageBoxImage.Warning);
        }

        public void ShowApplicationError(string message)
        {
        }

        public void ShowApplicationError(Exception exception)
        {
        }
        #endregion
    }
}
