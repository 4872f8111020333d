// Stand-in for the AjaxControlToolkit client script library: registers the small plain-JavaScript helpers of the extenders below.
using System.Web.UI;

namespace AjaxControlToolkit
{
    internal static class ClientScripts
    {
        /// <summary>Registers the helper library once and the extender's start-up script; both also reach partial (UpdatePanel) responses.</summary>
        public static void Register(Control c, string key, string startup)
        {
            Page page = c.Page;
            // With no ScriptManager the scripts still go out through Page.ClientScript, whereas
            // the toolkit's extenders throw when the page lacks one.
            if (ScriptManager.GetCurrent(page) != null)
            {
                ScriptManager.RegisterClientScriptBlock(page, typeof(ClientScripts), "actStub", Library, true);
                ScriptManager.RegisterStartupScript(page, typeof(ClientScripts), key, startup, true);
            }
            else
            {
                page.ClientScript.RegisterClientScriptBlock(typeof(ClientScripts), "actStub", Library, true);
                page.ClientScript.RegisterStartupScript(typeof(ClientScripts), key, startup, true);
            }
        }

        /// <summary>Client id of the control the extender names, searched from its naming container upwards.</summary>
        public static string ResolveClientID(Control c, string id)
        {
            // An empty id gives null, and an id found in no naming container comes back unchanged;
            // the toolkit's extenders throw in both cases.
            if (string.IsNullOrEmpty(id))
                return null;
            for (Control nc = c.NamingContainer; nc != null; nc = nc.NamingContainer)
            {
                Control found = nc.FindControl(id);
                if (found != null)
                    return found.ClientID;
                if (nc == c.Page)
                    break;
            }
            return id;
        }

        public static string Js(string s)
        {
            if (s == null)
                return "null";
            return "'" + s.Replace("\\", "\\\\").Replace("'", "\\'").Replace("\r", "\\r").Replace("\n", "\\n").Replace("</", "<\\/") + "'";
        }

        /// <summary>
        /// The calendar always shows Czech weekday names starting Monday, where the toolkit's
        /// follows the culture. It reads a two-digit year as 20xx ("5.3.24" in format "d.M.yyyy"
        /// gives 5 March 2024). It hands the selection handler a sender with only get_selectedDate
        /// and get_element.
        /// </summary>
        private const string Library = @"
var actStub = window.actStub || {
  byId: function (id) { return id ? document.getElementById(id) : null; },
  hook: function (id, mark, f) {
    var e = actStub.byId(id);
    if (e && !e[mark]) { e[mark] = true; e.addEventListener('click', function (ev) { ev.preventDefault(); f(); }); }
  },
  mpe: function (o) {
    var p = actStub.byId(o.popup);
    if (!p) return;
    var bg = actStub.byId(o.popup + '_actbg');
    if (!bg) {
      bg = document.createElement('div');
      bg.id = o.popup + '_actbg';
      bg.style.cssText = 'display:none;position:fixed;left:0;top:0;width:100%;height:100%;z-index:10000;';
      if (o.bg) bg.className = o.bg; else bg.style.background = 'rgba(0,0,0,0.3)';
      document.body.appendChild(bg);
    }
    var show = function () {
      bg.style.display = 'block';
      p.style.display = 'block'; p.style.visibility = 'visible';
      p.style.position = 'fixed'; p.style.zIndex = '10001';
      p.style.left = Math.max(0, (window.innerWidth - p.offsetWidth) / 2) + 'px';
      p.style.top = Math.max(0, (window.innerHeight - p.offsetHeight) / 2) + 'px';
    };
    var hide = function () { bg.style.display = 'none'; p.style.display = 'none'; };
    var mark = '_actMpe' + o.popup;
    actStub.hook(o.target, mark, show);
    if (o.show === 1) show();
    else if (o.show === 0 || !p._actMpe) hide();
    p._actMpe = true;
  },
  pad: function (n) { return (n < 10 ? '0' : '') + n; },
  fmt: function (d, f) {
    return f.replace(/yyyy|yy|MM|M|dd|d/g, function (t) {
      switch (t) {
        case 'yyyy': return '' + d.getFullYear();
        case 'yy': return actStub.pad(d.getFullYear() % 100);
        case 'MM': return actStub.pad(d.getMonth() + 1);
        case 'M': return '' + (d.getMonth() + 1);
        case 'dd': return actStub.pad(d.getDate());
        default: return '' + d.getDate();
      }
    });
  },
  parse: function (s, f) {
    var order = [], re = f.replace(/[.*+?^${}()|[\]\\\/]/g, '\\$&').replace(/yyyy|yy|MM|M|dd|d/g, function (t) { order.push(t.charAt(0)); return '(\\d+)'; });
    var m = new RegExp('^\\s*' + re + '\\s*$').exec(s || '');
    if (!m) return null;
    var y = 0, mo = 0, da = 0;
    for (var i = 0; i < order.length; i++) {
      var v = parseInt(m[i + 1], 10);
      if (order[i] == 'y') y = v < 100 ? 2000 + v : v; else if (order[i] == 'M') mo = v; else da = v;
    }
    var d = new Date(y, mo - 1, da);
    return isNaN(d.getTime()) ? null : d;
  },
  cal: function (o) {
    var tb = actStub.byId(o.target);
    if (!tb) return;
    var mark = '_actCal' + o.target;
    var open = function () {
      if (tb.readOnly || tb.disabled) return;
      var old = actStub.byId(o.target + '_actcal');
      if (old) { old.parentNode.removeChild(old); return; }
      var box = document.createElement('div');
      box.id = o.target + '_actcal';
      box.className = 'ajax__calendar';
      box.style.cssText = 'position:absolute;z-index:10002;background:#fff;border:1px solid #808080;padding:4px;font-size:11px;';
      var r = tb.getBoundingClientRect();
      box.style.left = (r.left + window.pageXOffset) + 'px';
      box.style.top = (r.bottom + window.pageYOffset) + 'px';
      var cur = actStub.parse(tb.value, o.format) || new Date();
      var month = new Date(cur.getFullYear(), cur.getMonth(), 1);
      var draw = function () {
        var h = '<table cellspacing=""0"" cellpadding=""2""><tr><td><a href=""#"" data-m=""-1"">&lt;</a></td><td colspan=""5"" align=""center"">' +
          (month.getMonth() + 1) + ' / ' + month.getFullYear() + '</td><td align=""right""><a href=""#"" data-m=""1"">&gt;</a></td></tr>' +
          '<tr><th>Po</th><th>Út</th><th>St</th><th>Čt</th><th>Pá</th><th>So</th><th>Ne</th></tr><tr>';
        var first = (month.getDay() + 6) % 7, days = new Date(month.getFullYear(), month.getMonth() + 1, 0).getDate();
        for (var i = 0; i < first; i++) h += '<td></td>';
        for (var d = 1; d <= days; d++) {
          if ((first + d - 1) % 7 == 0 && d > 1) h += '</tr><tr>';
          h += '<td align=""right""><a href=""#"" data-d=""' + d + '"">' + d + '</a></td>';
        }
        box.innerHTML = h + '</tr></table>';
      };
      box.addEventListener('click', function (ev) {
        var a = ev.target;
        if (a.tagName != 'A') return;
        ev.preventDefault();
        if (a.getAttribute('data-m')) { month.setMonth(month.getMonth() + parseInt(a.getAttribute('data-m'), 10)); draw(); return; }
        var sel = new Date(month.getFullYear(), month.getMonth(), parseInt(a.getAttribute('data-d'), 10));
        tb.value = actStub.fmt(sel, o.format);
        box.parentNode.removeChild(box);
        var sender = { _selectedDate: sel, get_selectedDate: function () { return sel; }, get_element: function () { return tb; } };
        if (o.changed) { var f = window[o.changed] || eval(o.changed); if (typeof f == 'function') f(sender, {}); }
        var ce = document.createEvent('HTMLEvents'); ce.initEvent('change', true, false); tb.dispatchEvent(ce);
      });
      draw();
      document.body.appendChild(box);
      setTimeout(function () {
        document.addEventListener('mousedown', function out(ev) {
          if (box.contains(ev.target)) return;
          if (box.parentNode) box.parentNode.removeChild(box);
          document.removeEventListener('mousedown', out);
        });
      }, 0);
    };
    if (o.button) actStub.hook(o.button, mark, open);
    else if (!tb[mark]) { tb[mark] = true; tb.addEventListener('focus', function () { if (!actStub.byId(o.target + '_actcal')) open(); }); }
  }
};
window.actStub = actStub;
";
    }
}
