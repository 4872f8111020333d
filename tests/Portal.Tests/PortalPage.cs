using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace Portal.Tests
{
    /// <summary>
    /// Reads a WebForms page as a browser does for the screen tests' browsers (CA/CaBrowser, KZ/KzBrowser).
    /// </summary>
    public static class PortalPage
    {
        /// <summary>
        /// The fields a browser posts back: inputs (not buttons or files; checkboxes and radios only when checked,
        /// a checkbox without a value as "on"), each select's selected option (or its first), textareas.
        /// </summary>
        public static Dictionary<string, string> Fields(string page)
        {
            Dictionary<string, string> form = new Dictionary<string, string>();
            foreach (Match m in Regex.Matches(page, "<input[^>]*>"))
            {
                string name = Attr(m.Value, "name");
                string type = Attr(m.Value, "type") ?? "text";
                if (name == null || type == "submit" || type == "button" || type == "image" || type == "file")
                    continue;
                if ((type == "checkbox" || type == "radio") && !m.Value.Contains("checked"))
                    continue;
                form[name] = Attr(m.Value, "value") ?? (type == "checkbox" ? "on" : "");
            }
            foreach (Match m in Regex.Matches(page, "<select[^>]*name=\"([^\"]*)\"[^>]*>(.*?)</select>", RegexOptions.Singleline))
            {
                Match selected = Regex.Match(m.Groups[2].Value, "<option[^>]*selected[^>]*value=\"([^\"]*)\"|<option[^>]*value=\"([^\"]*)\"[^>]*selected");
                string value = selected.Success ? selected.Groups[1].Value + selected.Groups[2].Value : Regex.Match(m.Groups[2].Value, "<option[^>]*value=\"([^\"]*)\"").Groups[1].Value;
                form[WebUtility.HtmlDecode(m.Groups[1].Value)] = WebUtility.HtmlDecode(value);
            }
            foreach (Match m in Regex.Matches(page, "<textarea[^>]*name=\"([^\"]*)\"[^>]*>(.*?)</textarea>", RegexOptions.Singleline))
                form[WebUtility.HtmlDecode(m.Groups[1].Value)] = WebUtility.HtmlDecode(m.Groups[2].Value.TrimStart('\r', '\n'));
            return form;
        }

        /// <summary>
        /// The body a browser posts for a form with a file (multipart/form-data): the fields, then the file chosen in the
        /// upload field fileField; contentType is the request's Content-Type with its boundary.
        /// </summary>
        public static byte[] Multipart(Dictionary<string, string> fields, string fileField, string fileName, byte[] content, out string contentType)
        {
            string boundary = "----isor" + Guid.NewGuid().ToString("N");
            StringBuilder head = new StringBuilder();
            foreach (KeyValuePair<string, string> f in fields)
                head.Append("--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + f.Key + "\"\r\n\r\n" + f.Value + "\r\n");
            head.Append("--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + fileField + "\"; filename=\"" + fileName + "\"\r\nContent-Type: application/octet-stream\r\n\r\n");
            MemoryStream body = new MemoryStream();
            byte[] part = Encoding.UTF8.GetBytes(head.ToString());
            body.Write(part, 0, part.Length);
            body.Write(content, 0, content.Length);
            part = Encoding.UTF8.GetBytes("\r\n--" + boundary + "--\r\n");
            body.Write(part, 0, part.Length);
            contentType = "multipart/form-data; boundary=" + boundary;
            return body.ToArray();
        }

        /// <summary>Value of the input whose name ends with $id; null when there is no such input.</summary>
        public static string Value(string page, string id)
        {
            Match m = Regex.Match(page, "<input[^>]*name=\"[^\"]*\\$" + Regex.Escape(id) + "\"[^>]*>");
            return m.Success ? Attr(m.Value, "value") ?? "" : null;
        }

        private static string Attr(string tag, string name)
        {
            Match m = Regex.Match(tag, "\\s" + name + "=\"([^\"]*)\"");
            return m.Success ? WebUtility.HtmlDecode(m.Groups[1].Value) : null;
        }
    }
}
