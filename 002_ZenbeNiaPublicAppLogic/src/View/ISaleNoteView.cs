using System;

namespace ZenbeNia.Public.AppLogic.View {
    /// <summary>
    /// Sale notes editor.
    /// </summary>
    public interface ISaleNoteView : IView {
        string Notes { get; set; }

        //boolean representing if the notes are viewable / editable
        bool CanEdit { get; set; }

        /// <summary>
        /// Set by the controller to show or hide the delete action.
        /// </summary>
        bool DeleteVisible { get; set; }

        event EventHandler AcceptClicked;
        event EventHandler CancelClicked;
        event EventHandler DeleteClicked;
    }
}
