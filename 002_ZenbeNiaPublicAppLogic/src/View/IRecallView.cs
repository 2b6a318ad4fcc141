/*
 * Describes a screen for recalling sales in several modes, chosen through Mode, with ModeChanged
 * reporting changes. It has last parked and last sale shortcuts, entry by id, and a date range
 * with a store limit. It also has recent and parked lists, each with a message block and a
 * register limit, a filtered customer list, and a search with results, a message and progress.
 */
using ZenbeNia.Public.AppLogic.Controls;
using System;

namespace ZenbeNia.Public.AppLogic.View
{
    public interface IRecallView : IView
    {
        IButton Cancel { get; }

        IButton LastParked { get; }

        IButton LastSale { get; }

        ITextBox RecallId { get; }

        IButton RecallIdAccept { get; }

        RecallViewMode Mode { get; set; }

        event EventHandler ModeChanged;

        IListView Recent { get; }

        ITextBlock RecentMessage { get; }

        IListView Parked { get; }

        ITextBlock ParkedMessage { get; }

        IListView Customers { get; }

        ITextBox CustomerFilter { get; }

        DateTime FromDateTime { get; set; }

        DateTime ToDateTime { get; set; }

        IButton RecallDateAccept { get; }

        ICheckBox RecallDateLimitToStore { get; }

        ICheckBox RecentLimitToRegister { get; }

        ICheckBox ParkedLimitToRegister { get; }

        ITextBox Search { get; }
        IListView SearchResults { get; }
        ITextBlock SearchResultsMessage { get; }
        IProgressBar SearchProgress { get; }
    }

    /// <summary>
    /// None gives Mode a value that stands for no selection.
    /// </summary>
    public enum RecallViewMode
    {
        None,
        Recent,
        Date,
        Id,
        Parked,
        Customer,
        Search,
        ReturnsId,
        Reference
    }
}
