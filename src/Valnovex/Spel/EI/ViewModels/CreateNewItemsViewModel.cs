/*
 * Holds the dialog state (count, target type, filter and the chosen reference) and creates the
 * items when OK or Apply runs. ApplyExecute picks one of two paths. When the find dialog has set a
 * reference type name, CreateItemsByRef calls the association ItemsCount times for that reference
 * item. Otherwise CreateItems makes ItemsCount items of RealTargetItemTypeName, optionally
 * pre-filled from a template item built from FilterAttributes. Both paths open a transaction,
 * drive a modal progress notifier and stop on user cancel. On error they go through CatchAction,
 * and at the end through FinallyAction; together these commit or roll back, log and show a
 * summary. After any apply, CanApply stays false until a bound property changes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Input;
using Valnovex.BELTEVIK;
using Valnovex.Spel.ApplicationManager;
using Valnovex.Spel.BO;
using Valnovex.Spel.BO.Common;
using Valnovex.Spel.EI.Services;
using Valnovex.Spel.EI.Views;
using Valnovex.Spel.Logging;
using Valnovex.Spel.ProgressBar;
using Valnovex.Spel.SpelItems;
using Valnovex.Spel.WPF.Utilities;
using InteropSpelPlantSettings;
using SpelUtilities;
using Factory = Valnovex.Spel.ApplicationManager.Factory;

namespace Valnovex.Spel.EI.ViewModels
{
  /// <summary>
  /// Модель представления для количества создаваемых объектов.
  /// </summary>
  public class CreateNewItemsViewModel : WindowViewModel
  {

    #region Context Menu Commands

    /// <summary>
    /// Bound to the "..." button next to the reference box and disabled for the types listed in
    /// NotExistingRefTypes.
    /// </summary>
    public ICommand FindRefCableCommand { get; private set; }

    #endregion Context Menu Commands
    #region Поля

    /// <summary>
    /// Идентификатор окна справочной системы.
    /// </summary>
    private const int HELP_TOPIC_ID = 465402;
    /// <summary>
    /// Идентификатор ресурса заголовка окна прогресса.
    /// </summary>
    private const int RES_RESULT_TITLE = 1289;
    /// <summary>
    /// Идентификатор ресурса сообщения о прерванном создании объектов.
    /// </summary>
    private const int RES_RESULT_ABORT_ITEMS = 1290;
    /// <summary>
    /// Идентификатор ресурса сообщения об успешном создании объектов.
    /// </summary>
    private const int RES_RESULT_SUCCESS = 1291;
    /// <summary>
    /// Идентификатор ресурса сообщения для записи в лог.
    /// </summary>
    private const int RES_LOG_ERROR_MESSAGE = 1292;
    /// <summary>
    /// Целочисленное значение количества создаваемых объектов
    /// </summary>
    private int m_itemsCount;
    /// <summary>
    /// Отображаемое имя создаваемого типа объекта
    /// </summary>
    private string m_targetTypeDisplayName;
    /// <summary>
    /// Отображаемое имя типа созданного объекта-референса
    /// </summary>
    private string m_refTypeDisplayName;
    /// <summary>
    /// Возможно применение (режим WPF)
    /// </summary>
    private bool m_canApply = true;
    /// <summary>
    /// Флаг того что запись в лог включена\выключена
    /// </summary>
    private bool m_isLogWriteEnabled;
    #endregion
    #region Свойства

    /// <summary>
    /// Типы объектов для которых отключена обработка связи с Ref-объектом
    /// </summary>
    private List<string> NotExistingRefTypes = new List<string>() { "cabledrum", "cableway", "bus" };

    /// <summary>
    /// Бизнес-объект создания объектов.
    /// </summary>
    public IBOCommon BO { get; private set; }
    /// <summary>
    /// RefTypeId and RefTypeName are filled only by FindRefItem, and a non-empty RefTypeName
    /// switches ApplyExecute to the reference path.
    /// </summary>
    public IAppMgr AppMgr { get; private set; }
    public IFindRefService FindRefService { get; set; }
    public string Filter { get; set; }
    public Dictionary<string, string> FilterAttributes { get; set; }
    public string RefTypeId { get; set; }
    public string RefTypeName { get; set; }
    /// <summary>
    /// Тип, который удаётся инстанциировать с помощью SPELAppServer
    /// </summary>
    public string RealTargetItemTypeName { get; set; }
    /// <summary>
    /// Set by the window on Loaded to its Title and used as the caption of the final message box.
    /// </summary>
    public string AppTitle { get; set; }
    #endregion Свойства
    #region Конструкторы

    /// <summary>
    /// Конструктор класса <see cref="CreateNewItemsViewModel"/>.
    /// </summary>
    /// <param name="appMgr">Менеджер приложения.</param>
    /// <exception cref="ArgumentNullException">
    /// Входной параметр appMgr = null.</exception>
    public CreateNewItemsViewModel(IAppMgr appMgr)
    {
      if (appMgr == null)
      {
        throw new ArgumentNullException("appMgr", "appMgr is null.");
      }

      AppMgr = appMgr;
      // BO is the same app manager object seen through IBOCommon; the "as" cast yields null if it
      // does not implement that interface.
      this.BO = appMgr as IBOCommon;      
      // Goes through the setter, so the count starts at 1 and raises PropertyChanged.
      ItemsCount = 1;
      // The log preference is read once here and not again for later runs.
      m_isLogWriteEnabled = IsLogWriteEnabled();
      InitializeCommands();
    }
    #endregion Конструкторы
    #region Свойства привязки

    /// <summary>
    /// Наименование типа создания объекта
    /// </summary>
    public string TargetTypeDisplayName
    {
      get
      {
        return m_targetTypeDisplayName;
      }
      set
      {
        // The incoming value is a menu resource number as text, and the stored value is the
        // localized string; for example, "17" looks up entry 17 of SPELExplorerMenu. Non-numeric
        // text makes Int32.Parse throw.
        string strResName = Localizer.GetResource("SPELExplorerMenu", Int32.Parse(value), string.Empty);
        if (m_targetTypeDisplayName != strResName)
        {
          m_targetTypeDisplayName = strResName;
          m_canApply = true;
          OnPropertyChanged("TargetTypeDisplayName");
        }
      }
    }

    /// <summary>
    /// Наименование типа создания объекта Ref
    /// </summary>
    public string RefTypeDisplayName
    {
      get
      {
        return m_refTypeDisplayName;
      }
      set
      {
        if (m_refTypeDisplayName != value)
        {
          m_refTypeDisplayName = value;
          m_canApply = true;
          OnPropertyChanged("RefTypeDisplayName");
        }
      }
    }

    /// <summary>
    /// ItemsCount value
    /// </summary>
    public int ItemsCount
    {
      get
      {
        return m_itemsCount;
      }
      set
      {
        if (m_itemsCount != value)
        {
          m_itemsCount = value;
          m_canApply = true;
          OnPropertyChanged("ItemsCount");
        }
      }

    }
    #endregion Свойства привязки
    #region Overrides WindowViewModel

    public override int HelpTopicID
    {
      get { return HELP_TOPIC_ID; }
    }

    public override bool ApplyExecute(object parameter)
    {
      bool result = false;
      try
      {
        OnBeginProcess(EventArgs.Empty);
        // The path is chosen by RefTypeName, but only RefTypeId is passed on; RefTypeName is read
        // again inside CreateItemsByRef.
        if (!string.IsNullOrEmpty(RefTypeName))
        {
          CreateItemsByRef(RefTypeId);
        }
        else
        {
          CreateItems();
        }
        // Both creation methods catch their own exceptions and do not rethrow, so the result is
        // true after a cancel or a failure too, and OK then closes the window.
        result = true;

      }
      catch (Exception exc)
      {
        OnExceptionOccured(new ViewModelExceptionEventArgs(exc));
      }
      finally
      {
        // Runs even when an exception escapes, so CanApply always turns false after an attempt.
        OnFinishProcess(EventArgs.Empty);
      }
      return result;
    }
    #endregion Overrides WindowViewModel
    #region Переопределения состояния CanApply в зависимости от состояния WPF.
    
    /// <summary>
    /// Определят доступность кнопки применить в WPF.
    /// </summary>
    /// <param name="parameter">Параметр команды.</param>
    /// <returns>True - доступна кнопка применить, False - недоступна.</returns>
    public override bool CanApply(object parameter)
    {
      // Apply is enabled only when no operation is running and some bound property has changed
      // since the last run.
      return !IsWorking && m_canApply;
    }

    /// <summary>
    /// Переопределяет состояния кнопки применить после завершения операции
    /// создания объекта.
    /// </summary>
    /// <param name="e">Пустой аргумент.</param>
    protected override void OnFinishProcess(EventArgs e)
    {
      m_canApply = false;
      //Установка свойства Interactive в true, устанавливается методом SendMessage создания объекта,
      //поэтому возвращаем его в первоночальное состояние.
      AppMgr.RADApplication.Interactive = false;
      base.OnFinishProcess(e);
    }

    #endregion Переопределения состояния CanApply в зависимости от состояния WPF.

    private void InitializeCommands()
    {
      FindRefCableCommand = new DelegateCommand(new Action<object>(FindRefItem), new Predicate<object>(FindRefCableCanExecute));
    }

    private bool FindRefCableCanExecute(object obj)
    {
      // Compared in lower case, so "CableWay" becomes "cableway" and disables the reference
      // lookup.
      return (!NotExistingRefTypes.Contains(RealTargetItemTypeName.ToLower()));
    }

    private void CreateItems()
    {
      int itemsCreated = 0;
      bool templateFound = false;
      Manager.Initialize();
      string strTitle = Localizer.GetResource("SPELForms", RES_RESULT_TITLE, @""); ;
      // The progress range is 0 to ItemsCount, and each pass reports position i + 1.
      OperationNotifier progressBar = new OperationNotifier(strTitle, "   ", 0, ItemsCount, 0, OperationProgressOptions.ShowingAsModal);

      // The transaction opens before the try, and every exit passes through FinallyAction, which
      // commits if the transaction is still in progress.
      AppMgr.BeginTransaction();

      try
      {
        ISPELItem attrTemplateElem = null;
        //Если параметры из окна с фильтрами найдены 
        if (this.FilterAttributes != null)
        {
          // The template item is made with false, unlike the real creations below, and only its
          // attributes are used. Attributes of eQiv attribution get an index parsed with
          // int.Parse, and all others get the value text. templateFound becomes true only if at
          // least one filter key matches a wrapped attribute; otherwise the loop creates plain
          // items.
          attrTemplateElem = BO.NewItem(false, this.RealTargetItemTypeName);

          foreach (KeyValuePair<string, string> attrFilter in FilterAttributes)
          {
            if (attrTemplateElem.Attributes[attrFilter.Key] != null)
            {
              ISPAttribute attrTemplate = attrTemplateElem.Attributes[attrFilter.Key].WrappedAttribute;
              if (attrTemplate != null)
              {
                templateFound = true;
                if (attrTemplate.Attribution.ItemType == SPEnumAttributionType.eQiv)
                  attrTemplateElem.Attributes[attrFilter.Key].Index = int.Parse(attrFilter.Value);
                else
                  attrTemplateElem.Attributes[attrFilter.Key].Value = attrFilter.Value;
              }
            }
          }
        }

        progressBar.Start();
        for (int i = 0; i < ItemsCount; i++)
        {
          // The cancel check runs before each item. The OperationCanceledException is handled with
          // a commit, so items already created are kept.
          if (progressBar.Status == OperationStatus.Stopping)
          {
            throw new OperationCanceledException("Operation canceled by user");
          }

          // OperationName serves as the format string, with the display name, the current number
          // and the total; for example, the third of 5 items passes (name, 3, 5).
          progressBar.Progress(string.Format(progressBar.OperationName, TargetTypeDisplayName, i + 1, ItemsCount), i + 1);
          // Pumps messages so that the progress window can repaint and its stop request can be
          // seen inside this loop.
          System.Windows.Forms.Application.DoEvents();

          if (!templateFound)
          {
            BO.NewItem(true, this.RealTargetItemTypeName);
          }
          else
          {
            BO.NewItem(true, this.RealTargetItemTypeName, attrTemplateElem);
          }
          itemsCreated += 1;
        }
      }
      catch (OperationCanceledException ex)
      {
        // CatchAction returns null, so FinallyAction then skips the progress bar and only commits
        // and reports.
        progressBar = CatchAction(progressBar, ex, true, itemsCreated);
      }
      catch (Exception ex)
      {
        progressBar = CatchAction(progressBar, ex, false, itemsCreated);
      }

      finally
      {
        progressBar = FinallyAction(itemsCreated, progressBar);
      }
    }

    /// <summary>
    /// Finishes the notifier and hands back null. If the transaction is still open, it commits on
    /// cancel and rolls back on any other error. It then writes the log and raises
    /// ExceptionOccured, which the window passes to QuickLog.
    /// </summary>
    private OperationNotifier CatchAction(OperationNotifier notifier, Exception ex, bool isCommitTransaction, int itemsCreated)
    {
      notifier.Finished();
      notifier = null;
      //через notifier.Dispose(); возникает исключение ObjectDisposeException
      if (AppMgr.TransactionInProgress)
      {
        if (isCommitTransaction)
        {
          AppMgr.CommitTransaction();
        }
        else
        {
          AppMgr.RollBackTransaction();
        }
      }
      FillLog(itemsCreated, ex);
      OnExceptionOccured(new ViewModelExceptionEventArgs(ex));
      return notifier;
    }

    /// <summary>
    /// Does nothing unless the preference was "1". The entry is the trimmed exception message, a
    /// period, then the resource text formatted with the created count and the total, such as 3 and
    /// 5. The log is closed even if writing fails.
    /// </summary>
    private void FillLog(int itemsCreated, Exception ex)
    {
      if (!m_isLogWriteEnabled)
      {
        return;
      }
      Log log = null;
      try
      {
        log = new Log(Valnovex.Spel.Logging.SPELLogType.Event, AppMgr.ConnectionID, true);
        log.WriteToLog(ex.Message.Trim() + "." + string.Format(Localizer.GetResource("SPELForms", RES_LOG_ERROR_MESSAGE, string.Empty),
          itemsCreated, ItemsCount));
      }
      finally
      {
        if (log != null)
        {
          log.Close();
        }
      }
    }

    /// <summary>
    /// The abort text gets both the created count and the total, while the success text gets only
    /// the total.
    /// </summary>
    private void ShowFinalMsgBox(int itemsCreated, bool withException)
    {
      string msg = string.Empty;
      if (withException)
      {
        msg = string.Format(Localizer.GetResource("SPELForms", RES_RESULT_ABORT_ITEMS, string.Empty),
              itemsCreated, ItemsCount);
      }
      else
      {
        msg = string.Format(Localizer.GetResource("SPELForms", RES_RESULT_SUCCESS, string.Empty),
            ItemsCount);
      }

      System.Windows.Forms.MessageBox.Show(msg, AppTitle,
              System.Windows.Forms.MessageBoxButtons.OK,
              System.Windows.Forms.MessageBoxIcon.Information);
    }

    /// <summary>
    /// Sets the shared service for a single pick and passes the target type, which the service
    /// turns into a "Ref" name and a view layout, then shows the find dialog. After a pick,
    /// RefTypeName is the found item's type name, and the tag goes to the read-only box through
    /// RefTypeDisplayName, which also re-enables Apply.
    /// </summary>
    private void FindRefItem(object o)
    {
      IFindRefService filterService = this.FindRefService;
      filterService.Filter = Filter;
      filterService.MultiSelection = false;
      filterService.OneSelection = true;
      filterService.RefItemTypeName = this.RealTargetItemTypeName;
      filterService.ShowFind(); 
      // An empty id means nothing has ever been picked; a find that returns nothing leaves any
      // earlier pick in place, because the service keeps its old values.
      if (filterService.RefTypeId != string.Empty)
      {
        this.RefTypeId = filterService.RefTypeId;
        this.RefTypeName = filterService.RefItemTypeName;
        this.RefTypeDisplayName = filterService.RefItemTag;
      }

    }

    private void CreateItemsByRef(string refTypeId)
    {
      AppMgr.BeginTransaction();
      Manager.Initialize();
      string strTitle = Localizer.GetResource("SPELForms", RES_RESULT_TITLE, @""); ;
      int itemsCreated = 0;
      OperationNotifier progressBar = new OperationNotifier(strTitle, "    ", 0, ItemsCount, 0, OperationProgressOptions.ShowingAsModal);

      try
      {
        NavigationXML navx = new NavigationXML();
        navx.ItemType(this.RefTypeName);

        // Retrieves the picked reference item by its SP_ID within the RefTypeName type.
        navx.AddFilterItem("SP_ID", "=", refTypeId);
        ISPELItemsCollection oItems = BO.RetrieveItems(navx.Xml);

        progressBar.Start();

        // If nothing is retrieved, the loop is skipped and itemsCreated stays 0, so FinallyAction
        // reports the abort message with 0 of ItemsCount.
        if (oItems != null && oItems.Count > 0)
        {
          for (int i = 0; i < ItemsCount; i++)
          {
            if (progressBar.Status == OperationStatus.Stopping)
            {
              throw new OperationCanceledException("Operation canceled by user");
            }
            progressBar.Progress(string.Format(progressBar.OperationName, this.RealTargetItemTypeName, i + 1, ItemsCount), i + 1);
            System.Windows.Forms.Application.DoEvents();

            // Each pass calls AssociateItems for the first retrieved item, with the reference and
            // target type names and the child direction, and counts the pass as one created item.
            Factory.GetAssociate(0).AssociateItems(oItems[0].ID, string.Empty, RefTypeName, RealTargetItemTypeName, AssociateDirection.adiChildren);
            itemsCreated += 1;
          }
        }

      }
      catch (OperationCanceledException ex)
      {
        progressBar = CatchAction(progressBar, ex, true, itemsCreated);
      }
      catch (Exception ex)
      {
        progressBar = CatchAction(progressBar, ex, false, itemsCreated);
      }
      finally
      {
        progressBar = FinallyAction(itemsCreated, progressBar);
      }
    }

    /// <summary>
    /// The notifier is non-null here only when no exception was caught; it is then moved to its
    /// Maximum before it finishes. withException compares counts, so 3 of 5 shows the abort message
    /// with 3 and 5, and 5 of 5 shows the success message.
    /// </summary>
    private OperationNotifier FinallyAction(int itemsCreated, OperationNotifier notifier)
    {
      if (notifier != null)
      {
        {
          // Uses RealTargetItemTypeName as the name argument, and Maximum as both the position and
          // the current number.
          notifier.Progress(string.Format(notifier.OperationName, this.RealTargetItemTypeName, notifier.Maximum, ItemsCount), notifier.Maximum);
          System.Windows.Forms.Application.DoEvents();
          notifier.Finished();
          notifier = null;
        }
        // через notifier.Dispose(); возникает исключение ObjectDisposeException
      }
      if (AppMgr.TransactionInProgress)
      {
        AppMgr.CommitTransaction();
      }
      bool withException = itemsCreated < ItemsCount;
      ShowFinalMsgBox(itemsCreated, withException);

      return notifier;
    }

    /// <summary>
    /// Only an exact "1" enables logging; any other value, or an error while reading, leaves it
    /// off. The COM settings object is released in the finally block whether or not the read
    /// succeeds.
    /// </summary>
    private bool IsLogWriteEnabled()
    {
      bool result = false;
      PlantSetting plantSetting = new PlantSettingClass();
      string optionValue = string.Empty;
      try
      {
        plantSetting.GetUserPreference(AppMgr.ConnectionID, UserPreferences.WriteSpelExplorerLog, ref optionValue);
        if (optionValue.ToString() == "1")
        {
          result = true;
        }
      }
      catch (Exception ex)
      {
        OnExceptionOccured(new ViewModelExceptionEventArgs(ex));
      }
      finally
      {
        System.Runtime.InteropServices.Marshal.FinalReleaseComObject(plantSetting);
      }
      return result;
    }
  }
}
