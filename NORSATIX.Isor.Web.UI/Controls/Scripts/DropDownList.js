// Tooltip of a drop-down list: the text of the selected item (the list may be narrower than its items).
function setDropDownToolTip(ddl) {
    if (ddl.selectedIndex >= 0) {
        ddl.title = ddl.options[ddl.selectedIndex].text;
    }
}
