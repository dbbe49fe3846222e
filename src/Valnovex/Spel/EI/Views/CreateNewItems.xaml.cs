/*
 * Code-behind of the creation window. On Loaded it connects the view model's events to the window:
 * exceptions are logged, close requests close the window, and the begin-process handler is empty.
 * It also passes its title to the view model. During initialisation it makes the host
 * application's main window its owner through the static app manager kept by NewItems, and once
 * the native handle exists it removes the window icon. F1 opens help through the view model, and
 * the count box is normalised when it loses focus.
 */
using System;
using System.Windows;
using System.Windows.Input;
using Valnovex.Spel.EI.BO;
using Valnovex.Spel.EI.ViewModels;
using Valnovex.Spel.EI.Services;
using Valnovex.Spel.Logging;
using Valnovex.Spel.WPF.Utilities;
using System.Windows.Interop;
using System.Dynamic;
using Telerik.Windows.Controls;
using SpelUtilities;

namespace Valnovex.Spel.EI.Views
{
  /// <summary>
  /// Логика взаимодействия для CreateNewItems.xaml
  /// </summary>
  public partial class CreateNewItems : Window
	{
    #region Свойства
    
    public string ItemType { get; set; }
    #endregion Свойства
    #region Конструкторы

    public CreateNewItems()
    {
      this.InitializeComponent();
      Loaded += CreateNewItems_Loaded;
    }
    #endregion Конструкторы
    #region События
    /// <summary>
    /// Событие при загрузке формы.
    /// Присоединяет обработку события невозможности выполнения действия (ExceptionOccured),
    /// события закрытия окна (RequestClose), события
    /// начала операции с длительным выполнением (BeginProcces).
    /// </summary>
    void CreateNewItems_Loaded(object sender, RoutedEventArgs e)
    {
      // DataContext must already hold a CreateNewItemsViewModel when the window loads, because the
      // cast fails otherwise.
      var vm = (CreateNewItemsViewModel)DataContext;
      vm.ExceptionOccured += this.vm_ExceptionOccured;
      vm.RequestClose += this.vm_RequestClose;
      vm.BeginProcess += this.vm_BeginProcess;
      // The view model uses this title as the caption of its final result message box.
      vm.AppTitle = this.Title;
      
    }

    /// <summary>
    /// Вызывает команду закрытия окна.
    /// </summary>
    /// <param name="sender">Ссылка на объект - источник события.
    /// Не используется в методе.</param>
    /// <param name="e">Аргументы события. Не используется в методе.</param>
    private void vm_RequestClose(object sender, EventArgs e)
    {
      this.Close();
    }

    /// <summary>
    /// Обработчик события ExceptionOccured. Записывает в лог исключение,
    /// возникшее при выполнении операции.
    /// </summary>
    /// <param name="sender">Ссылка на объект - источник события.
    /// Не используется в методе.</param>
    /// <param name="e">Аргументы события. Содержит исключение.</param>
    void vm_ExceptionOccured(object sender, ViewModelExceptionEventArgs e)
    {
      var exc = e.Exception;
      QuickLog.Write(exc);
    }
    #endregion События
    #region Настройка окна при инициализации

    /// <summary>
    /// Вызывает удаление иконки окна при отображении ее в панели задач.
    /// </summary>
    /// <param name="e">Аргументы события.</param>
    protected override void OnSourceInitialized(EventArgs e)
    {
      base.OnSourceInitialized(e);

      // The native handle exists only from this point on, so icon removal happens here rather than
      // in the constructor.
      var handle = new WindowInteropHelper(this).Handle;
      Helpers.RemoveIcon(handle);
    }
    
    /// <summary>
    /// Устанавливает родительский хэндл для создаваемого окна.
    /// </summary>
    private void OnWindowInitialized(object sender, EventArgs e)
    {      
      var helper = new WindowInteropHelper(this);
      // Reads NewItems.ApplicationMgr, so a NewItems must have been constructed before the window
      // initialises; the host's HWnd is wrapped as an IntPtr owner so the dialog stays over the
      // host.
      helper.Owner = new IntPtr(NewItems.ApplicationMgr.RADApplication.HWnd);
    }

    #endregion Настройка окна при инициализации
    #region Методы

    /// <summary>
    /// Вызывает команду получения справки при нажатии клавиши F1
    /// </summary>
    /// <param name="sender">Окно, отправившее событие</param>
    /// <param name="e">Переданная из окна комбинация клавиш</param>
    private void Window_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
    {
      if (e.Key == Key.F1)
      {
        var vm = (CreateNewItemsViewModel)DataContext;
        // Takes the same path as the Help button, with a null parameter.
        vm.HelpExecute(null);
      }
    }

    /// <summary>
    /// Обработчик начала длительной операции.
    /// </summary>
    void vm_BeginProcess(object sender, EventArgs e)
    {
    }
    #endregion Методы
    #region Обработчики
    private void OnNumericUpDownLostFocus(object sender, RoutedEventArgs e)
    {
      // Value is a nullable number whose ToString gives an empty string when no value is set, and
      // that case resets the count to 1. Otherwise the value is truncated to an integer, so 3
      // stays 3.
      string strValue = ((RadNumericUpDown)sender).Value.ToString().Trim();
      if (string.IsNullOrEmpty(strValue))
      {
        ((RadNumericUpDown)sender).Value = 1;
        return;
      }
      ((RadNumericUpDown)sender).Value = (int)((RadNumericUpDown)sender).Value.Value;
    }
    #endregion Обработчики
  }
}
