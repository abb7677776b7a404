// Page script of the list pages. It reads the list endpoint, the columns and the modal pages from
// the page's markup, loads the rows with the filter form's values, and opens the create and edit
// modals in a dialog; a modal's form answers a successful post with 204.
(() => {
    const table = document.querySelector('table[data-list]');
    const filter = document.getElementById('filter');
    const create = document.querySelector('[data-create]');
    const dialog = document.body.appendChild(document.createElement('dialog'));

    // A column with data-select shows the text of the filter drop-down's option for the row's id.
    function text(head, item) {
        const value = item[head.dataset.field] ?? '';
        const select = head.dataset.select && filter.elements[head.dataset.select];
        return select ? [...select.options].find(option => option.value === value)?.text ?? value : value;
    }

    async function load() {
        const query = new URLSearchParams();
        for (const [name, value] of new FormData(filter)) {
            if (value) query.append(name.split('.').pop(), value);
        }
        const result = await (await fetch(`${table.dataset.list}?${query}`)).json();
        const body = table.tBodies[0];
        body.replaceChildren();
        for (const item of result.items) {
            const row = body.insertRow();
            for (const head of table.tHead.rows[0].cells) {
                const cell = row.insertCell();
                if (head.dataset.field) {
                    cell.textContent = text(head, item);
                } else {
                    const edit = cell.appendChild(document.createElement('button'));
                    edit.type = 'button';
                    edit.textContent = table.dataset.editText;
                    edit.onclick = () => open(`${table.dataset.edit}?id=${item.id}`);
                }
            }
        }
    }

    async function open(url) {
        dialog.innerHTML = await (await fetch(url)).text();
        const form = dialog.querySelector('form');
        form.onsubmit = async event => {
            event.preventDefault();
            const response = await fetch(form.action, { method: 'POST', body: new FormData(form) });
            if (response.status === 204) {
                dialog.close();
                await load();
                return;
            }
            const error = form.querySelector('.error') ?? form.appendChild(document.createElement('p'));
            error.className = 'error';
            error.textContent = await response.text() || response.statusText;
        };
        dialog.showModal();
    }

    filter.addEventListener('input', load);
    filter.addEventListener('submit', event => {
        event.preventDefault();
        load();
    });
    create.onclick = () => open(create.dataset.create);
    load();
})();
