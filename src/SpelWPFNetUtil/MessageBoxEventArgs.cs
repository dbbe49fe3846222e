/*
 * A view model's request for a message box (the product's WPF utilities, namespace SpelWPFNetUtil,
 * which 002, 058 and 120 use): the box's text, caption, buttons, icon, default answer and options,
 * and the action that takes the answer. The view that handles the request calls Show, which shows
 * the box and hands the answer to that action.
 */
using System;
using System.Windows;

namespace SpelWPFNetUtil
{
    public class MessageBoxEventArgs : EventArgs
    {
        private readonly Action<MessageBoxResult> _resultAction;
        private readonly string _messageBoxText;
        private readonly string _caption;
        private readonly MessageBoxButton _button;
        private readonly MessageBoxImage _icon;
        private readonly MessageBoxResult _defaultResult;
        private readonly MessageBoxOptions _options;

        public MessageBoxEventArgs(Action<MessageBoxResult> resultAction, string messageBoxText, string caption, MessageBoxButton button, MessageBoxImage icon, MessageBoxResult defaultResult, MessageBoxOptions options)
        {
            _resultAction = resultAction;
            _messageBoxText = messageBoxText;
            _caption = caption;
            _button = button;
            _icon = icon;
            _defaultResult = defaultResult;
            _options = options;
        }

        public void Show()
        {
            MessageBoxResult result = MessageBox.Show(_messageBoxText, _caption, _button, _icon, _defaultResult, _options);
            if (_resultAction != null)
                _resultAction(result);
        }
    }
}
