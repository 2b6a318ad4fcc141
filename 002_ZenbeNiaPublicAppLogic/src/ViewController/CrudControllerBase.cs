/*
 * Base for create and edit screens. ViewLoaded picks the title by whether EditingItem is set,
 * wires Accept and Cancel, and loads an existing item into the view. On Accept, a model is filled
 * from the form through Create(-1) and Save, then validated if it supports validation. With no
 * EditingItem, that model is sent as a create; otherwise the form is saved into EditingItem and
 * sent as an update. Both paths force a sync. IsBusy drives the busy message, and the click
 * handler's finally clears it on every path.
 */
using System;
using System.Threading.Tasks;

using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.Api;
using ZenbeNia.Public.AppLogic.Api.Crud;
using ZenbeNia.Public.AppLogic.Sync;
using ZenbeNia.Public.AppLogic.View;
using ZenbeNia.Public.Model.Validation;

#pragma warning disable CS4014

namespace ZenbeNia.Public.AppLogic.ViewController {
    public abstract class CrudControllerBase<TModel, TView> : ViewControllerBase<TView> where TView: class, ICrudView {
        public TModel EditingItem { get; set; }

        private readonly ISyncService _syncService;
        private readonly ICrudWebService<TModel> _webService;

        protected CrudControllerBase(ISyncService syncService, ICrudWebService<TModel> webService) {
            _syncService = syncService;
            _webService= webService;
            }

        protected abstract TModel Create(int id);
        protected abstract void CreatedOrUpdated(TModel item);
        protected abstract void Load(TModel customer);
        protected abstract void Save(TModel customer);
        protected abstract string CreateTitle { get; }
        protected abstract string CreatingTitle { get;  }
        protected abstract string UpdateTitle { get; }
        protected abstract string UpdatingTitle { get;  }
        private async Task<TModel> CreateOrUpdateAsync()
        {
            // Validation runs on this freshly filled model even when editing, so bad input throws
            // before any web call and reaches HandleException in the click handler.
            var result = Create(-1);
            this.Save(result);
            (result as IValidatable)?.Validate().ThrowIfFailed();
            
            IsBusy = true;
            if (this.EditingItem == null) {
                await _webService.CreateAsync(result);
                await _syncService.SyncNow(true);
                return result;
            }

            Save(EditingItem);
            await _webService.UpdateAsync(EditingItem);
            
            await _syncService.SyncNow(true);
            
            IsBusy = false;
            return EditingItem;
        }

        public override void ViewLoaded(object view){
            base.ViewLoaded(view);

            // A null EditingItem means create mode; this same test also picks the busy and error
            // titles.
            View.Title=EditingItem == null ? CreateTitle : UpdateTitle; 
            View.AcceptClicked += View_AcceptClicked;
            View.CancelClicked += (s, e) => OnCancelClicked();

            if (EditingItem != null)
                Load(EditingItem);
        }

        /// <summary>
        /// An event handler must be async void, so every exception is caught here, since none can
        /// reach a caller.
        /// </summary>
        private async void View_AcceptClicked(object sender, EventArgs e)
        {
            try {
                var result = await CreateOrUpdateAsync();
                CreatedOrUpdated(result);
            } catch (Exception ex) {
                // The error title strips "..." from the title, e.g. a CreatingTitle of
                // "Creating..." gives "Error Creating".
                HandleException("Error " + (EditingItem == null ? CreatingTitle.Replace("...", string.Empty) : UpdateTitle.Replace("...", string.Empty)),ex);
            } finally{
                IsBusy = false;
            }
        }

        protected virtual void OnCancelClicked(){
            PopViewController();
        }
        
        protected override void OnIsBusyChanged(){
            base.OnIsBusyChanged();
            
            if (IsBusy)
                View.ShowBusyMessage(EditingItem==null ? CreatingTitle : UpdatingTitle);
            else
                View.HideBusyMessage();
        }
    }
}
