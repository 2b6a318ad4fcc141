/*
 * Drives an add-or-edit screen for one entity: a null EditingItem means create, a set one means
 * update. ViewLoaded sets the title and button text, lets the subclass build and fill the view,
 * then takes a snapshot of the view for change detection. Accept maps the view into a copy,
 * validates it and sends it to the web service on a background task. UpdateUi then brings the work
 * back to update the original and notify the subclass. Cancel asks before discarding changes.
 */
using System;
using System.Threading.Tasks;
using Newtonsoft.Json;
using ZenbeNia.Public.AppLogic.Api.Crud;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Helpers;
using ZenbeNia.Public.AppLogic.Sync;
using ZenbeNia.Public.AppLogic.View.Dynamic;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Time;
using ZenbeNia.Public.Model.Validation;
using ZenbeNia.Public.AppLogic.ViewController.Dynamic;

namespace ZenbeNia.Public.AppLogic.ViewController.Crud
{
    public abstract class CrudControllerBase<TModel> : DynamicTabbedViewController where TModel : EntityBase
    {
        private readonly ICrudWebService<TModel> _webService;
        protected ISyncService SyncService { get; }
        /// <summary>
        /// Snapshot of the view taken at the end of ViewLoaded; Cancel compares against it to
        /// decide whether to ask before leaving.
        /// </summary>
        private ViewPropertyChangedDetect _changeDetect;

        protected CrudControllerBase(ISyncService syncService, ICrudWebService<TModel> webService, IViewService viewService, IMessageBox messageBox) : base(
            viewService, messageBox)
        {
            SyncService = syncService;
            _webService = webService;
        }

        /// <summary>
        /// Set before the view loads: null selects create mode, a value selects update mode for
        /// titles, button text, Load and the API call.
        /// </summary>
        public TModel EditingItem { get; set; }

        /// <summary>
        /// On create, the copy sent to the server is returned with LastEdit stamped after the call.
        /// On update, the original EditingItem is returned, and the UI step then overwrites it from
        /// the view, so CreatedOrUpdated receives the instance being edited.
        /// </summary>
        private async Task<TModel> CreateOrUpdateAsync(TModel item)
        {
            if (EditingItem == null)
            {
                await _webService.CreateAsync(item);
                item.LastEdit = UtcDateTime.Now;
                return item;
            }
            else
            {
                await _webService.UpdateAsync(item);
                return EditingItem;
            }
        }

        /// <summary>
        /// Replaces the base ViewLoaded without calling it, so the base Accept/Cancel wiring and
        /// SetupView do not run; InitializeView takes their place.
        /// </summary>
        protected override void ViewLoaded()
        {

            View.Title = EditingItem == null ? CreateTitle : UpdateTitle;
            View.Accept.Clicked += View_AcceptClicked;
            View.Accept.Text = EditingItem == null ? "Add" : "Update";
            View.Cancel.Clicked += (s, e) => OnCancelClicked();
            InitializeView();
            if (EditingItem != null)
            {
                Load(EditingItem);
            }

            // Taken after Load, so the values just loaded count as unchanged.
            _changeDetect = new ViewPropertyChangedDetect().Save(View);
        }

        private void View_AcceptClicked(object sender, EventArgs e)
        {
            TModel tempItem;
            try
            {
                if (EditingItem != null)
                {
                    //clone the model
                    var serialized = JsonConvert.SerializeObject(EditingItem);
                    tempItem = JsonConvert.DeserializeObject<TModel>(serialized);
                }
                else
                {
                    tempItem = CreateModel(-1);
                }

                // Mapping and validation work on the copy, so a failure leaves EditingItem
                // untouched; the original is written only after the server call succeeds.
                MapModel(tempItem);
                if (tempItem is IValidatable v)
                {
                    v.Validate().ThrowIfFailed();
                }
            }
            catch (Exception ex)
            {
                // Mapping or validation errors are reported and stop here, before IsBusy is set or
                // any call is made.
                HandleException("Error "+(EditingItem == null ? CreatingTitle.Replace("...", string.Empty) : UpdateTitle.Replace("...", string.Empty)), ex);
                return;
            }

            IsBusy = true;

            // Not awaited: the handler returns at once, and RunApiCall sends its UI work back
            // through UpdateUi.
            Task.Run(() => RunApiCall(tempItem));
        }

        private async Task RunApiCall(TModel tempItem)
        {
            try
            {
                TModel newItem;
                try
                {
                    newItem = await CreateOrUpdateAsync(tempItem);
                    UpdateUi(() =>
                    {
                        if (EditingItem != null)
                        {
                            MapModel(EditingItem);
                        }
                        CreatedOrUpdated(newItem);
                    });
                }
                catch (Exception ex)
                {
                    HandleException("Error "+(EditingItem == null ? CreatingTitle.Replace("...", string.Empty) : UpdateTitle.Replace("...", string.Empty)), ex);
                }
            }
            finally
            {
                // Runs whether the call succeeded or failed, so OnIsBusyChanged always hides the
                // busy message.
                UpdateUi(() => { IsBusy = false; });
            }
        }

        protected abstract TModel CreateModel(int id);
        protected abstract void CreatedOrUpdated(TModel item);
        protected abstract void Load(TModel customer);

        /// <summary>
        /// Exceptions from the change check, the question or the pop are caught and ignored, so
        /// none escapes this async void method.
        /// </summary>
        protected virtual async void OnCancelClicked()
        {
            try
            {
                if (!_changeDetect.HasChanged(View))
                {
                    PopViewController();
                    return;
                }

                MessageBoxButton result;

                if (EditingItem == null)
                {
                    result = await MessageBox.ShowQuestion("Quit Adding?", "Any information entered will be lost.", "Keep", "Quit",
                        null, MessageBoxButtonStyle.Destructive);
                }
                else
                {
                    result = await MessageBox.ShowQuestion("Quit Editing?", "Any changes you've made will be lost.", "Keep", "Quit",
                        null, MessageBoxButtonStyle.Destructive);
                }

                // A Button1 result keeps the screen open; any other result pops it.
                if (result == MessageBoxButton.Button1)
                {
                    return;
                }
                PopViewController();
            }
            catch
            {
            }
        }

        protected override void OnIsBusyChanged()
        {
            base.OnIsBusyChanged();
            if (IsBusy)
            {
                View.ShowBusyMessage(EditingItem == null ? CreatingTitle : UpdatingTitle);
            }
            else
            {
                View.HideBusyMessage();
            }
        }

        protected abstract void MapModel(TModel customer);

        /// <summary>
        /// Always true, so Accept is enabled whenever the base checks; the real validation runs in
        /// the Accept handler through IValidatable.
        /// </summary>
        protected override bool Validate()
        {
            return true;
        }

        /// <summary>
        /// Left empty because ViewLoaded here uses InitializeView instead.
        /// </summary>
        protected override void SetupView()
        {
        }

        protected abstract string CreateTitle { get; }
        protected abstract string CreatingTitle { get; }
        protected abstract string UpdateTitle { get; }
        protected abstract string UpdatingTitle { get; }
        protected abstract void InitializeView();
    }
}
