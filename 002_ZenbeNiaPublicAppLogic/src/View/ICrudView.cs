/*
 * Base view for editing screens, with a settable title and accept and cancel events.
 */
using System;

namespace ZenbeNia.Public.AppLogic.View {
    public interface ICrudView : IView {
        string Title { get; set; }

        event EventHandler AcceptClicked;
        event EventHandler CancelClicked;
    }
}
