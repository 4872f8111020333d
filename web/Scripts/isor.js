// Client functions of the ISOR portal frame: the "please wait" overlay and the text box filters
// the web UI library (NORSATIX.Isor.Web.UI) attaches to its editors.

// Shows (true) or hides (false) the "please wait" overlay. When the frame set hfNoWait to 1
// (SetHiddenNoWait(true), e.g. a file download that leaves the page as it is), the overlay hides itself.
function SetNoWait(show) {
    var overlay = document.getElementById('frameNoWait');
    if (!overlay) return true;
    overlay.style.display = show ? 'block' : 'none';
    var hidden = document.getElementById('hfNoWait');
    if (show && hidden && hidden.value == '1') {
        setTimeout(function () { overlay.style.display = 'none'; }, 3000);
    }
    return true;
}

function isorKeyChar(e) {
    e = e || window.event;
    var code = e.which || e.keyCode;
    if (!code || code < 32) return null;
    return String.fromCharCode(code);
}

function isorCheck(tb, pattern, message) {
    var value = tb.value.replace(/[\s\u00a0]/g, '');
    if (value.length > 0 && !pattern.test(value)) {
        alert(message);
        return false;
    }
    return true;
}

// onkeypress: the typed character is accepted only when the resulting text matches the expression.
function textboxRegExp(tb, expression) {
    var ch = isorKeyChar();
    if (ch === null) return true;
    return new RegExp(expression).test(tb.value + ch);
}

// onfocusout: keeps the box to a whole non-negative number of at most maxLength digits; other characters are dropped.
function onlyNumbersTextBox2(tb, maxLength) {
    var value = tb.value.replace(/\D/g, '');
    if (maxLength > 0) value = value.substring(0, maxLength);
    if (value == tb.value) return true;
    tb.value = value;
    alert('Zadejte celé kladné číslo.');
    return false;
}

// onfocusout: a whole number, optionally negative.
function onlySNumbersTextBox2(tb, maxLength) {
    return isorCheck(tb, new RegExp('^-?\\d{1,' + (maxLength > 0 ? maxLength : '') + '}$'), 'Zadejte celé číslo.');
}

// onfocusout: a decimal number with at most the given number of decimal places.
function onlyDecimalsTextBoxEx(tb, digits) {
    return isorCheck(tb, new RegExp('^-?\\d+([,.]\\d{0,' + digits + '})?$'), 'Zadejte číslo s nejvýše ' + digits + ' desetinnými místy.');
}

function onlyDecimalsTextBox2(tb) {
    return onlyDecimalsTextBoxEx(tb, 2);
}

// onkeypress: a birth number or company id: digits and one slash.
function onlyRcIcFormat(tb) {
    var ch = isorKeyChar();
    if (ch === null) return true;
    return /\d/.test(ch) || (ch == '/' && tb.value.indexOf('/') < 0);
}

// onkeypress/onchange of a multi-line box: at most maxLength characters.
function textareaMaxLength(tb, maxLength) {
    if (tb.value.length > maxLength) {
        tb.value = tb.value.substring(0, maxLength);
        return false;
    }
    var ch = isorKeyChar();
    return ch === null || tb.value.length < maxLength;
}
