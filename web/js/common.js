// Client functions the code-behinds call.

// Opens a page in a pop-up window.
function OpenUrl(url, width, height) {
    var w = window.open(url, '_blank', 'width=' + width + ',height=' + height + ',resizable=yes,scrollbars=yes');
    if (w) w.focus();
    return false;
}

// Shows a message from the server.
function AlertMessage(message, isSuccess) {
    alert(message);
}

// Back to the login page, leaving any frame.
function ReLogin() {
    window.top.location.href = 'Login.aspx';
}

function CloseSelf() {
    window.close();
}

// Grid rows: highlight on hover and click, navigate on double click.
function RowOverByMouse(row) { row.className += ' over'; }
function RowOutByMouse(row) { row.className = row.className.replace(/ over/g, ''); }
function RowClickByMouse(row) {
    var rows = row.parentNode.rows;
    for (var i = 0; i < rows.length; i++) rows[i].className = rows[i].className.replace(/ selected/g, '');
    row.className += ' selected';
}
function RowDBClickByMouse(url) { window.location.href = url; }

// Pickers hand the chosen row's values to the page that opened them, which defines
// SetReturnValue(values) to fill its fields.
function ReturnToParent() {
    var values = Array.prototype.slice.call(arguments);
    window.returnValue = values;
    if (window.opener && window.opener.SetReturnValue) window.opener.SetReturnValue(values);
}

// Long text shown in full as a tool tip.
function MouseOverForPrompt(element, text, title) {
    element.title = (title ? title + ': ' : '') + text;
}

// RegisterUser: the two passwords must match.
function CheckPassword(source, args) {
    var confirm = document.getElementById('txtConfirmPassword');
    args.IsValid = !confirm || confirm.value == args.Value;
}

// Issue and project forms: show only the rows of the chosen system type (the rows carry it as class).
function ChangeSystemType(ddl) {
    var types = ['Database', 'Application', 'Server'];
    for (var i = 0; i < types.length; i++) {
        var rows = document.getElementsByClassName(types[i]);
        for (var j = 0; j < rows.length; j++) rows[j].style.display = ddl.value == types[i] ? '' : 'none';
    }
}

// Add an application from a form that links to one.
function AddApplication() { OpenUrl('Content.aspx?Page=APP_Database_Server/Application/UC_ApplicationEdit', 800, 600); }

// Issue and project lists: open the database, application or server a row is about.
function SystemType(url) { if (url) OpenUrl(url, 800, 600); }
// ImportData: the chosen data file is sent as soon as it is picked.
function FileUpload(file) {
    if (file.value) file.form.submit();
    return true;
}
// Edit forms: add a server in a pop-up.
function AddServer() { OpenUrl('Content.aspx?Page=APP_Database_Server/Servers/UC_OSServerEdit', 800, 600); }
