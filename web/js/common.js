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

// Technical support edit: add a contact in a pop-up.
function AddContact() {
    return OpenUrl('Content.aspx?Page=Contacts/UC_CL_ContactEdit', 800, 600);
}
