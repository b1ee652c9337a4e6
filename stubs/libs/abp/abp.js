// Stand-in for ABP's abp.js: abp.ajax posts JSON and reads JSON back; abp.ModalManager opens a modal
// page in a dialog, posts its form, closes on 204 and calls back, and shows a 400's messages.
var abp = window.abp || {};

abp.ajax = function (url, data) {
    return fetch(url, { method: 'POST', headers: { 'Content-Type': 'application/json' }, body: JSON.stringify(data || {}) })
        .then(function (response) {
            return response.json().then(function (body) { return response.ok ? body : Promise.reject(body); });
        });
};

abp.ModalManager = function (viewUrl) {
    var callbacks = [];

    this.onResult = function (callback) { callbacks.push(callback); };

    this.open = function (args) {
        fetch(viewUrl + '?' + new URLSearchParams(args || {})).then(function (response) { return response.text(); }).then(function (html) {
            var dialog = document.createElement('dialog');
            dialog.innerHTML = html + '<ul class="errors"></ul><button type="button" class="close">Close</button>';
            document.body.appendChild(dialog);
            dialog.addEventListener('close', function () { dialog.remove(); });
            dialog.querySelector('.close').addEventListener('click', function () { dialog.close(); });
            var form = dialog.querySelector('form');
            form.addEventListener('submit', function (event) {
                event.preventDefault();
                fetch(viewUrl, { method: 'POST', body: new FormData(form) }).then(function (response) {
                    if (response.status === 204) {
                        dialog.close();
                        callbacks.forEach(function (callback) { callback(); });
                        return;
                    }
                    return response.json().then(function (body) {
                        var errors = dialog.querySelector('.errors');
                        errors.innerHTML = '';
                        (body.error.validationErrors || [body.error]).forEach(function (error) {
                            var item = document.createElement('li');
                            item.textContent = error.message;
                            errors.appendChild(item);
                        });
                    });
                });
            });
            dialog.showModal();
        });
    };
};
