using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace RenameMe {
  public class ErrorCollection {
    internal class Error {
      internal string Msg { get; set; }
      internal MediaItem Item { get; set; }
    }
    private List<Error> ErrMsgList = new List<Error>();

    public void Add(MediaItem item, string msg) {
      Remove(item);
      ErrMsgList.Add(new Error { Item = item, Msg = msg });
    }

    public void Clear() {
      ErrMsgList.Clear();
    }

    public bool Remove(MediaItem item) {
      int n = ErrMsgList.FindIndex((i) => i.Item == item);
      if (n >= 0) {
        ErrMsgList.RemoveAt(n);
        return true;
      }
      return false;
    }

    public int Count { get => ErrMsgList.Count; }
    public string Message {
      get {
        var sb = new System.Text.StringBuilder();
        foreach (var me in ErrMsgList) {
          sb.Append(me.Msg + "\n  " + Properties.Resources.Now + me.Item.FileName + me.Item.Extension +
            "\n  " + Properties.Resources.New + me.Item.NewFileName + me.Item.Extension + "\n");
        }
        return sb.ToString();
      }
    }
  }
}
