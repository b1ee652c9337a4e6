// Lists the material records that the filter form lets through, each with Edit and Check.
(function () {
    var form = document.getElementById('MaterialRecordFilter');
    var table = document.getElementById('MaterialRecordTable');
    var editModal = new abp.ModalManager('/MaterialManagement/Records/MaterialRecord/EditModal');
    var checkModal = new abp.ModalManager('/MaterialManagement/Records/MaterialRecord/CheckModal');

    function button(text, modal, id) {
        var element = document.createElement('button');
        element.type = 'button';
        element.textContent = text;
        element.addEventListener('click', function () { modal.open({ id: id }); });
        return element;
    }

    function load() {
        var input = {};
        new FormData(form).forEach(function (value, name) {
            if (value && name.indexOf('Filter.') === 0) {
                input[name.substring('Filter.'.length)] = value;
            }
        });
        abp.ajax('/api/app/material-record/get-list', input).then(function (result) {
            var body = table.tBodies[0];
            body.innerHTML = '';
            result.items.forEach(function (record) {
                var row = body.insertRow();
                var cells = [record.materialCode, record.materialName, record.count,
                    record.recordTime.replace('T', ' ').substring(0, 16), record.agent, record.remark];
                if (table.dataset.showCheckedState === 'True') {
                    cells.push(record.checkedState);
                }
                cells.forEach(function (text) { row.insertCell().textContent = text == null ? '' : text; });
                row.insertCell().append(button(table.dataset.edit, editModal, record.id),
                    button(table.dataset.check, checkModal, record.id));
            });
        });
    }

    form.addEventListener('submit', function (event) {
        event.preventDefault();
        load();
    });
    editModal.onResult(load);
    checkModal.onResult(load);
    load();
})();
