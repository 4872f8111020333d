/*
 * Shows a server-raised message in a PopupControl with either an OK button or Yes and No buttons,
 * and reports which button was pressed through the MessageBoxResult event. Page_Load hides both
 * button panels on each request, and ShowMessage reveals the chosen one, sets the text, stores
 * caller data and opens the dialog. The caller data is kept in view state so that, on the later
 * postback from a button click, it comes back with the event and the caller can tell which
 * question was answered.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;

namespace NORSATIX.Isor.KartaZajisteni.Web.app.KartaZajisteni.Obecne
{
  public partial class MessageBox : UserControl
  {
    public string Title { get; set; }
    
    /// <summary>
    /// Kept in view state under a key prefixed with ClientID, so it survives from the request that
    /// showed the message to the postback from the button click.
    /// </summary>
    private MessageBoxArgsCollection MessageBoxResultArgs
    {      
      get { return ViewState[ClientID + "MessageBoxResultArgs"] as MessageBoxArgsCollection; }
      set { ViewState[ClientID + "MessageBoxResultArgs"] = value; }
    }

    /// <summary>
    /// Both button panels start hidden on every request; only a ShowMessage call in the same
    /// request makes one visible.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
      messageBox.Title = Title;
      var pnlOk = messageBox.FindControl("pnlOk") as System.Web.UI.WebControls.Panel;

      if (pnlOk != null)
      {
        pnlOk.Visible = false;
      }

      var pnlYesNo = messageBox.FindControl("pnlYesNo") as System.Web.UI.WebControls.Panel;
      if (pnlYesNo != null)
      {
        pnlYesNo.Visible = false;
      }
    }

    public void ShowMessage(string message)
    {
      ShowMessage(message, MessageBoxTypeEnum.Ok, null);
    }

    public void ShowMessage(string message, MessageBoxArgsCollection args)
    {
      ShowMessage(message, MessageBoxTypeEnum.Ok, args);
    }

    /// <summary>
    /// Buttons, text and stored args are all set before the dialog opens, and the inner update
    /// panel is refreshed last so a partial postback re-renders the new content.
    /// </summary>
    public void ShowMessage(string message, MessageBoxTypeEnum type, MessageBoxArgsCollection args)
    {
      ShowButtons(type);
      var litMessage = messageBox.FindControl("litMessage") as System.Web.UI.WebControls.Literal;

      if (litMessage != null)
      {
        litMessage.Text = message;
      }

      // Null is stored as well, replacing args from any earlier message; the event then carries
      // null.
      MessageBoxResultArgs = args;

      messageBox.Show();
      var up = messageBox.FindControl("up") as UpdatePanel;

      // Only runs when the popup template has a control with ID up that is an UpdatePanel.
      if (up != null)
        up.Update();
    }

    private void ShowButtons(MessageBoxTypeEnum type)
    {
      string panelId = "";

      switch (type)
      {
        case MessageBoxTypeEnum.Ok:
          // Ok reveals pnlOk, YesNo reveals pnlYesNo, each found inside the popup's template.
          panelId = "pnlOk";
          break;

        case MessageBoxTypeEnum.YesNo:
          panelId = "pnlYesNo";
          break;
      }

      var panel = messageBox.FindControl(panelId) as System.Web.UI.WebControls.Panel;

      if (panel != null)
      {
        panel.Visible = true;
      }
    }

    public event EventHandler<MessageBoxEventArgs> MessageBoxResult;

    protected void btnOk_Click(object sender, EventArgs e)
    {
      HandleButtonEvent(MessageBoxButtonsEnum.Ok);
    }

    protected void btnYes_Click(object sender, EventArgs e)
    {
      HandleButtonEvent(MessageBoxButtonsEnum.Yes);
    }

    protected void btnNo_Click(object sender, EventArgs e)
    {
      HandleButtonEvent(MessageBoxButtonsEnum.No);
    }

    private void HandleButtonEvent(MessageBoxButtonsEnum clickedButton)
    {
      // The dialog is closed before handlers run, so a handler can show a new message that is not
      // closed straight after.
      messageBox.Close();

      if (MessageBoxResult != null)
      {
        MessageBoxEventArgs args = new MessageBoxEventArgs();
        args.ClickedButton = clickedButton;
        args.MessageBoxResultArgs = MessageBoxResultArgs;
        MessageBoxResult(this, args);
      }
    }

    /// <summary>
    /// Serializable so instances can be stored in view state.
    /// </summary>
    [Serializable]
    public class MessageBoxArgsCollection
    {
      /// <summary>
      /// A list rather than a dictionary, so Add accepts duplicate keys.
      /// </summary>
      List<KeyValuePair<string, object>> _tuples = new List<KeyValuePair<string, object>>();

      public void Add(string key, object value)
      {
        _tuples.Add(new KeyValuePair<string, object>(key, value));
      }

      public void Clear()
      {
        _tuples.Clear();
      }

      public object this[string key]
      {
        get
        {
          // A missing key returns null, since the default pair's Value is null; a key added twice
          // makes SingleOrDefault throw InvalidOperationException, for example after Add("id", 1)
          // and Add("id", 2).
          return _tuples
            .Where(t => t.Key == key)
            .SingleOrDefault()
            .Value;
        }
      }
    }

    public class MessageBoxEventArgs : EventArgs
    {
      public MessageBoxButtonsEnum ClickedButton;
      public MessageBoxArgsCollection MessageBoxResultArgs;
    }

    public enum MessageBoxTypeEnum
    {
      Ok = 1,
      YesNo = 2
    }

    public enum MessageBoxButtonsEnum
    {
      Ok,
      Yes,
      No
    }
  }
}
