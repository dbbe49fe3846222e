/*
 * Base view model for dialogs with OK, Cancel, Apply and Help buttons. It builds one command per
 * button when constructed and routes each command to an overridable method. OK runs ApplyExecute
 * only when CanApply allows it, and then closes unless the apply returned false. Cancel and a
 * finished OK raise RequestClose, which the window handles by closing itself. Subclasses supply
 * the help topic and the apply logic.
 */
using System;
using Valnovex.Spel.WPF.Utilities;
using InteropSpelHtmlHelp;

namespace Valnovex.Spel.EI.ViewModels
{
  /// <summary>
  /// Модель для отображения окна с кнопками.
  /// </summary>
  public abstract class WindowViewModel : ViewModelBase
  {
    #region События

    /// <summary>
    /// The view subscribes to this event; with no subscriber, a close request does nothing.
    /// </summary>
    public event EventHandler RequestClose;

    protected virtual void OnRequestClose(EventArgs e)
    {
      // Copying the delegate to a local means a handler removed between the null check and the
      // call cannot cause a null call.
      EventHandler handler = RequestClose;
      if (handler != null)
      {
        handler(this, e);
      }
    }

    #endregion События

    #region Свойства

    public WindowButtonsViewModel WindowButtons { get; private set; }
    #endregion Свойства

    #region Конструкторы
    
    /// <summary>
    /// Конструктор класса <see cref="WindowViewModel"/>.
    /// </summary>
    public WindowViewModel()
    {
      WindowButtons = new WindowButtonsViewModel();
      // Apply goes through ApplyExecuteInternal, which drops the bool from ApplyExecute; only OK
      // uses that result.
      WindowButtons.ApplyCommand = new DelegateCommand(ApplyExecuteInternal, CanApply);
      WindowButtons.CancelCommand = new DelegateCommand(CloseExecute, CanClose);
      WindowButtons.HelpCommand = new DelegateCommand(HelpExecute, CanHelp);
      WindowButtons.OKCommand = new DelegateCommand(OKExecute, CanOK);
    }
    #endregion Конструкторы
    #region Метод применения

    /// <summary>
    /// Id темы справки. 
    /// При нажатии на клавишу F1 будет открыта справка соответсвующая данной теме.
    /// </summary>
    public abstract int HelpTopicID { get; }

    /// <summary>
    /// Метод для применения подготовленных данных объекта 
    /// из модели представления.
    /// </summary>
    /// <returns>True в случае успешного применения операции,
    /// в противном случае false.</returns>
    public abstract bool ApplyExecute(object parameter);

    /// <summary>
    /// Обертка для осуществления возможности передавать исключения
    /// в правильном многопоточном варианте в модели представления.
    /// </summary>
    /// <param name="parameter">Входной параметр.</param>
    private void ApplyExecuteInternal(object parameter)
    {
      ApplyExecute(parameter);
    }

    #endregion Метод применения
    #region Команда "Применить"

    /// <summary>
    /// Определяет может ли быть выполнена команда "Применить"
    /// к данному объекту модели представления.
    /// </summary>
    public virtual bool CanApply(object parameter)
    {
      return true;
    }

    #endregion Команда "Применить"
    #region Команда "ОК"

    /// <summary>
    /// Действие, выполняемое командой "ОК".
    /// </summary>
    public virtual void OKExecute(object parameter)
    {
      // canClose starts as true, so when CanApply is false OK just closes without applying; for
      // example, after an apply in CreateNewItemsViewModel, a later OK closes right away.
      bool canClose = true;
      if (CanApply(parameter))
      {
        canClose = ApplyExecute(parameter);
      }
      if (canClose)
      {
        CloseExecute(parameter);
      }
    }


    public virtual bool CanOK(object parameter)
    {
      return true;
    }

    #endregion Команда "OK"
    #region Команда "Закрыть"

    public virtual void CloseExecute(object parameter)
    {
      OnRequestClose(EventArgs.Empty);
    }

    /// <summary>
    /// Определяет может ли быть выполнена команда "Закрыть"
    /// к данному объекту модели представления.
    /// </summary>
    public virtual bool CanClose(object parameter)
    {
      return true;
    }

    #endregion Команда "Закрыть"
    #region Команда "Help"

    /// <summary>
    /// Creates a new help object on every call and shows the subclass's HelpTopicID; the window's
    /// F1 handler takes this same path.
    /// </summary>
    public virtual void HelpExecute(object parameter)
    {
      HtmlHelpClass htmlHelp = new HtmlHelpClass();
      htmlHelp.ShowTopic(HelpTopicID);
    }

    public virtual bool CanHelp(object parameter)
    {
      return true;
    }

    #endregion Команда "Help"
  }
}
