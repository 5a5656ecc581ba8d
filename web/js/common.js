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

// Database picker (DatabaseManagement/DatabaseDetailSelect): fills the read-only database boxes
// whose ids share the prefix of idField (e.g. ..._txtID, ..._txtDBMS, ...; ..._txtPID, ...).
function SelectDatabase(idField, category) {
    var p = idField.replace(/ID$/, '');
    window.SetReturnValue = function (v) {
        var n = ['ID', 'DBMS', 'InstanceName', 'DatabaseName', 'ServerName', 'DatabaseSize'];
        var s = [v[0], v[1] + ' -> ' + v[2], v[3], v[4], v[5], v[6]];
        for (var i = 0; i < n.length; i++) { var e = document.getElementById(p + n[i]); if (e) e.value = s[i]; }
    };
    return OpenUrl('Content.aspx?Page=DatabaseManagement/DatabaseDetailSelect' + (category ? '&DatabaseCategory=' + category : ''), 800, 600);
}

// Text and time boxes: trimmed; a time typed as H:mm or H:mm:ss becomes HH:mm:ss.
function BlurText(t) { t.value = t.value.replace(/^\s+|\s+$/g, ''); }
function Bluer(t) { BlurText(t); }
function BlurTime(t) {
    BlurText(t);
    var m = /^(\d{1,2}):(\d{1,2})(?::(\d{1,2}))?$/.exec(t.value);
    if (m) t.value = ('0' + m[1]).slice(-2) + ':' + ('0' + m[2]).slice(-2) + ':' + ('0' + (m[3] || '0')).slice(-2);
}

// Edit forms: add a product in a pop-up.
function AddProduct() { OpenUrl('Content.aspx?Page=Product/UC_EditProduct', 800, 600); }

// SelectMoreApplication: takes an application off the chosen list.
function DeleteApplications(id) {
    var div = document.getElementById(id), hidden = div.parentNode.parentNode.querySelector('input[id$="hidApplicationIds"]');
    div.parentNode.removeChild(div);
    if (hidden) hidden.value = hidden.value.replace(',' + id + ',', ',');
}
// Forms with a system type: show only the rows of the chosen type (the rows carry it as class).
function ChangeSystemType(ddl) {
    var types = ['Database', 'Application', 'Server'];
    for (var i = 0; i < types.length; i++) {
        var rows = document.getElementsByClassName(types[i]);
        for (var j = 0; j < rows.length; j++) rows[j].style.display = ddl.value == types[i] ? '' : 'none';
    }
}

// Forms with a system type: a Database entry needs its database chosen (the validator's
// ControlToValidate is the database ID box, with ValidateEmptyText).
function CheckSystemType(source, args) {
    var ddl = document.querySelector('select[id$="ddlSystemType"]');
    args.IsValid = !ddl || ddl.value != 'Database' || args.Value != '';
}

// Date boxes: a date typed as MM-dd-yyyy that exists (the validator skips an empty box).
function CheckDate(source, args) {
    var m = /^(\d{2})-(\d{2})-(\d{4})$/.exec(args.Value), d = m && new Date(m[3], m[1] - 1, m[2]);
    args.IsValid = !!d && d.getMonth() == m[1] - 1 && d.getDate() == +m[2];
}

// Add an application from a form that links to one.
function AddApplication() { return OpenUrl('Content.aspx?Page=APP_Database_Server/Application/UC_ApplicationEdit', 800, 600); }

// Lists: open the database, application or server a row is about.
function SystemType(url) { if (url) OpenUrl(url, 800, 600); return false; }
// Technical support edit: add a contact in a pop-up.
function AddContact() {
    return OpenUrl('Content.aspx?Page=Contacts/UC_CL_ContactEdit', 800, 600);
}
// Paged pickers (Common/GetPageData): each row holds a radio button (one) or check box (more)
// whose attributes carry the row's return values; a click on the row selects it.
function RowSelectByMouse(row, inputId, multi) {
    var input = document.getElementById(inputId);
    if (input) { input.checked = !(multi && input.checked); ClickRow(input, multi); }
    RowClickByMouse(row);
}
function ClickRow(input, multi) {
    if (window.event) window.event.stopPropagation();
    var inputs = document.getElementsByTagName('input');
    for (var i = 0; i < inputs.length; i++)
        if (!multi && inputs[i] != input && inputs[i].getAttribute('strID') != null) inputs[i].checked = false;
}
function SelectAll(box) {
    var inputs = document.getElementsByTagName('input');
    for (var i = 0; i < inputs.length; i++)
        if (inputs[i].type == 'checkbox' && inputs[i].getAttribute('strID') != null) inputs[i].checked = box.checked;
}
// Hands the chosen rows' values (attribute names, in order) to the opener: with several rows
// each value is the rows' values joined by commas.
function ReturnSelectedRows(names) {
    var values = [], inputs = document.getElementsByTagName('input');
    for (var i = 0; i < inputs.length; i++)
        if (inputs[i].checked && inputs[i].getAttribute('strID') != null)
            for (var j = 0; j < names.length; j++)
                values[j] = (values[j] == null ? '' : values[j] + ',') + inputs[i].getAttribute(names[j]);
    if (values.length > 0) { ReturnToParent.apply(null, values); CloseSelf(); }
}

// UC_SetPermissionToRole: the Read/Write/Delete check boxes of each pmsId become
// "pmsId|YNY;" in the hidden field the server reads.
function SetPmsIds(hiddenId) {
    var boxes = document.querySelectorAll('input[pmsid]'), pms = {}, order = [], text = '';
    for (var i = 0; i < boxes.length; i++) {
        var id = boxes[i].getAttribute('pmsid');
        if (!pms[id]) { pms[id] = { read: 'N', add: 'N', 'delete': 'N' }; order.push(id); }
        pms[id][boxes[i].getAttribute('flag')] = boxes[i].checked ? 'Y' : 'N';
    }
    for (var j = 0; j < order.length; j++)
        text += order[j] + '|' + pms[order[j]].read + pms[order[j]].add + pms[order[j]]['delete'] + ';';
    document.querySelector('input[id$="' + hiddenId + '"]').value = text;
}

// Common/SelectMoreUsers: takes a user off the chosen list.
function DeleteUser(id) {
    var div = document.getElementById(id), hidden = div.parentNode.parentNode.querySelector('input[id$="hidUserIDs"]');
    div.parentNode.removeChild(div);
    if (hidden) hidden.value = hidden.value.replace(',' + id + ',', ',');
}
// ImportData: the chosen data file is sent as soon as it is picked.
function FileUpload(file) {
    if (file.value) file.form.submit();
    return true;
}
// Edit forms: add a server in a pop-up.
function AddServer() { OpenUrl('Content.aspx?Page=APP_Database_Server/Servers/UC_OSServerEdit', 800, 600); }

// Report parameter pages: opens the report in WebReport.aspx with each parameter of fields
// ('Key=ControlID&Key2=ControlID2') taken from the control of that ID; name names the exports.
function OpenReport(page, fields) {
    var url = 'WebReport.aspx?page=' + page + '&name=' + page.split('/').pop(), pairs = fields.split('&');
    for (var i = 0; i < pairs.length; i++) {
        var kv = pairs[i].split('='), e = document.getElementById(kv[1]) || document.querySelector('[id$="_' + kv[1] + '"]');
        url += '&' + kv[0] + '=' + encodeURIComponent(e ? e.value : '');
    }
    return OpenUrl(url, 800, 600);
}

// Division, department and group lists hold one entry per business unit in the same order:
// choosing in one chooses the same unit in the others.
function ChangeUnit(list) {
    var lists = document.querySelectorAll('select[onchange^="ChangeUnit"]');
    for (var i = 0; i < lists.length; i++) lists[i].selectedIndex = list.selectedIndex;
}

// Time fields: complete an hour or hour:minute to HH:mm:ss.
function Blur(box) {
    var p = box.value.replace(/^\s+|\s+$/g, '').split(':');
    if (p[0] == '' || p.length > 3) return;
    while (p.length < 3) p.push('00');
    for (var i = 0; i < 3; i++) if (p[i].length == 1) p[i] = '0' + p[i];
    box.value = p.join(':');
}

// Status lists of databases, servers and applications: choosing "Decommissioned" fills an empty
// decommission date with today (MM-dd-yyyy).
function DecommissionToday(statusId, dateId) {
    var date = document.getElementById(dateId), d = new Date(), p = function (n) { return (n < 10 ? '0' : '') + n; };
    if (document.getElementById(statusId).value == 'Decommissioned' && date.value == '')
        date.value = p(d.getMonth() + 1) + '-' + p(d.getDate()) + '-' + d.getFullYear();
}
