/*
 * Lists the event handlers a renderer provides for its buttons, its navigation menu and its
 * interaction language change. Each uses the standard sender and EventArgs signature, so it can be
 * wired to control events.
 */
using System;

namespace SYNEMEX.Qtiv2p1.WebControls {
  public interface IQtiResponseHandlingRenderer {
    void AnswerButtonClicked(object sender, EventArgs e);
    void SubmitButtonClicked(object sender, EventArgs e);
    void SaveButtonClicked(object sender, EventArgs e);
    void SecondarySaveButtonClicked(object sender, EventArgs e);
    void SubmitScoreButtonClicked(object sender, EventArgs e);
    void PreviousItemButtonClicked(object sender, EventArgs e);
    void NextItemButtonClicked(object sender, EventArgs e);
    void NavMenuChanged(object sender, EventArgs e);
    void InteractionLanguageChanged(object sender, EventArgs e);
  }
}
