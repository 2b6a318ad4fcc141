/*
 * Wraps an appointment for display, giving formatted start, duration and notes, plus a
 * comma-joined summary of the linked sale's items when the sale list is passed in. Each click
 * hands this view model to the supplied callback.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Service;

namespace ZenbeNia.Public.AppLogic.ViewModel
{
    public class AppointmentViewModel
    {
        private readonly ILookupService _lookupService;

        public Appointment Model { get; }

        /// <summary>
        /// This constructor sets neither Sale nor ItemsText, so both stay null and HasItemsText is
        /// false.
        /// </summary>
        public AppointmentViewModel(Appointment appointment, ILookupService lookupService, Action<AppointmentViewModel> clicked)
        {
            Model = appointment;
            ClickCommand = new Command(() => clicked(this));
            _lookupService = lookupService;
        }

        public AppointmentViewModel(Appointment appointment, List<Sale> appointmentSales, ILookupService lookupService, Action<AppointmentViewModel> clicked)
        {
            Model = appointment;
            // Sale is null when no sale in the list matches SaleId; the items then fall back to an
            // empty array and ItemsText becomes an empty string.
            Sale = appointmentSales.FirstOrDefault(s => s.Id == appointment.SaleId);

            ClickCommand = new Command(() => clicked(this));
            _lookupService = lookupService;

            var itemsTextStrings = new List<string>();
            var items = Sale?.Items ?? new SaleItem[] { };
            foreach (var item in items)
            {
                itemsTextStrings.Add(RecallSaleItemViewModel.FormatItems(item, _lookupService.LookupProductSafe(item.ProductId)));
            }

            ItemsText = string.Join(", ", itemsTextStrings);
        }

        public Sale Sale { get; }
        public Command ClickCommand { get; }
        public string Start => Model.Start.ToShortDateString() + " " + Model.Start.ToShortTimeString();
        /// <summary>
        /// TotalMinutes is a double, so a 9:00 to 10:30 appointment gives "90 minutes" and a span
        /// with leftover seconds shows a fractional value.
        /// </summary>
        public string Length => (Model.Finish - Model.Start).TotalMinutes + " minutes";
        public string Details => Start + " - " + Length;
        public string ItemsText { get; }
        public bool HasItemsText => !String.IsNullOrEmpty(ItemsText);
        public string Notes => Model.Notes;
        public bool HasNotes => !String.IsNullOrEmpty(Notes);
    }
}
