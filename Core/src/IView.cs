/*
 * Contract for a view: Presenter attaches these five handlers to the port's change events, and the
 * view holds that Presenter.
 */
namespace Core {
    using System;
    public interface IView {
        Presenter Presenter { get; set; }

        void SetCPUMode(object sender, EventArgs e);
        void SetMPMode(object sender, EventArgs e);
        void SetInputState(object sender, EventArgs e);
        void SetDisplay(object sender, EventArgs e);
        void SetQ(object sender, EventArgs e);
    }
}
