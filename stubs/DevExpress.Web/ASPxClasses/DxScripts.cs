// Stand-in for the DevExpress client-side library: plain JavaScript objects with the few client methods the portal calls (Show, Hide, PerformCallback).
using System.Web.UI;

namespace DevExpress.Web.ASPxClasses
{
    /// <summary>
    /// The browser objects here carry only Show and Hide, PerformCallback, a few list-box methods,
    /// and GetText and SetText. The DevExpress client objects have many more, and calling one that
    /// is missing here fails in the browser.
    /// </summary>
    internal static class DxScripts
    {
        public static void Register(Control c, string key, string startup)
        {
            Page page = c.Page;
            if (ScriptManager.GetCurrent(page) != null)
            {
                ScriptManager.RegisterClientScriptBlock(page, typeof(DxScripts), "dxStub", Library, true);
                ScriptManager.RegisterStartupScript(page, typeof(DxScripts), key, startup, true);
            }
            else
            {
                page.ClientScript.RegisterClientScriptBlock(typeof(DxScripts), "dxStub", Library, true);
                page.ClientScript.RegisterStartupScript(typeof(DxScripts), key, startup, true);
            }
        }

        public static string Js(string s)
        {
            if (s == null)
                return "null";
            return "'" + s.Replace("\\", "\\\\").Replace("'", "\\'").Replace("\r", "\\r").Replace("\n", "\\n").Replace("</", "<\\/") + "'";
        }

        private const string Library = @"
var dxStub = window.dxStub || {
  publish: function (names, obj) { for (var i = 0; i < names.length; i++) if (names[i]) window[names[i]] = obj; },
  popup: function (o) {
    var p = document.getElementById(o.id);
    if (!p) return;
    // An async postback that leaves the popup in place runs this again: keep the object and its handlers.
    if (p._dxObj) { dxStub.publish(o.names, p._dxObj); if (o.show) p._dxObj.Show(); return; }
    var bg = o.modal ? document.getElementById(o.id + '_bg') : null;
    var obj = {
      Show: function () {
        if (bg) bg.style.display = 'block';
        p.style.display = 'block';
        var el = o.elem ? document.getElementById(o.elem) : null;
        if (el) {
          var r = el.getBoundingClientRect();
          p.style.position = 'absolute';
          p.style.left = Math.max(0, r.left + window.pageXOffset + (r.width - p.offsetWidth) / 2) + 'px';
          p.style.top = Math.max(0, r.top + window.pageYOffset - p.offsetHeight - 2) + 'px';
        } else {
          p.style.position = 'fixed';
          p.style.left = Math.max(0, (window.innerWidth - p.offsetWidth) / 2) + 'px';
          p.style.top = Math.max(0, (window.innerHeight - p.offsetHeight) / 2) + 'px';
        }
      },
      Hide: function () { p.style.display = 'none'; if (bg) bg.style.display = 'none'; }
    };
    var close = document.getElementById(o.id + '_close');
    if (close) close.onclick = function () { obj.Hide(); return false; };
    var el = o.elem ? document.getElementById(o.elem) : null;
    if (el && o.action == 'over') el.addEventListener('mouseover', obj.Show);
    if (el && o.action == 'click') el.addEventListener('click', obj.Show);
    if (el && o.close == 'out') el.addEventListener('mouseout', obj.Hide);
    if (o.close == 'out') p.addEventListener('mouseout', obj.Hide);
    if (o.close == 'outer') document.addEventListener('mousedown', function (ev) { if (!p.contains(ev.target) && (!el || !el.contains(ev.target))) obj.Hide(); });
    p._dxObj = obj;
    dxStub.publish(o.names, obj);
    if (o.show) obj.Show();
  },
  callback: function (o) {
    dxStub.publish(o.names, {
      PerformCallback: function (arg) { __doPostBack(o.uid, arg == null ? '' : '' + arg); }
    });
  },
  validate: function (input, re, imgId) {
    var img = document.getElementById(imgId);
    if (!img) return;
    img.style.display = (input.value == '' || new RegExp('^(?:' + re + ')$').test(input.value)) ? 'none' : '';
  },
  fn: function (name) { return name ? (window[name] || eval(name)) : null; },
  listBox: function (o) {
    var root = document.getElementById(o.id);
    if (!root) return;
    if (root._dxObj) { dxStub.publish(o.names, root._dxObj); return; }
    var els = function () { return root.querySelectorAll('input[type=checkbox],option'); };
    var sel = function (e, on) { if (e.type == 'checkbox') e.checked = on; else e.selected = on; };
    var item = function (e, i) {
      return { index: i, value: e.getAttribute('data-value'), selected: e.type == 'checkbox' ? e.checked : e.selected,
        text: e.type == 'checkbox' ? e.parentNode.textContent : e.text };
    };
    var all = function () { var r = [], l = els(); for (var i = 0; i < l.length; i++) r.push(item(l[i], i)); return r; };
    var obj = {
      GetItemCount: function () { return els().length; },
      GetItem: function (i) { return item(els()[i], i); },
      GetSelectedItems: function () { return all().filter(function (x) { return x.selected; }); },
      FindItemByText: function (t) { return all().filter(function (x) { return x.text == t; })[0] || null; },
      SelectAll: function () { var l = els(); for (var i = 0; i < l.length; i++) sel(l[i], true); },
      UnselectAll: function () { var l = els(); for (var i = 0; i < l.length; i++) sel(l[i], false); },
      SelectIndices: function (a) { var l = els(); for (var i = 0; i < a.length; i++) sel(l[a[i]], true); },
      UnselectIndices: function (a) { var l = els(); for (var i = 0; i < a.length; i++) sel(l[a[i]], false); },
      SelectValues: function (v) { var l = els(); for (var i = 0; i < l.length; i++) if (v.indexOf(l[i].getAttribute('data-value')) >= 0) sel(l[i], true); }
    };
    var f = dxStub.fn(o.changed);
    if (f) root.addEventListener('change', function (ev) {
      var l = els();
      for (var i = 0; i < l.length; i++) if (l[i] == ev.target) f(obj, { index: i, isSelected: ev.target.checked });
    });
    root._dxObj = obj;
    dxStub.publish(o.names, obj);
  },
  dropDown: function (o) {
    var input = document.getElementById(o.id), panel = document.getElementById(o.id + '_DDD'), button = document.getElementById(o.id + '_B');
    if (!input) return;
    if (input._dxObj) { dxStub.publish(o.names, input._dxObj); return; }
    var obj = { GetText: function () { return input.value; }, SetText: function (t) { input.value = t; } };
    var textChanged = dxStub.fn(o.textChanged), dropDown = dxStub.fn(o.dropDown);
    if (textChanged) input.addEventListener('change', function () { textChanged(obj, {}); });
    if (button) button.addEventListener('click', function () {
      var open = panel.style.display == 'none';
      panel.style.display = open ? 'block' : 'none';
      if (open && dropDown) dropDown(obj, {});
    });
    input._dxObj = obj;
    dxStub.publish(o.names, obj);
  }
};
window.dxStub = dxStub;
";
    }
}
