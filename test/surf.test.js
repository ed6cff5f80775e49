// Runs the page script, src/surf.js, in Debian's chromium, added to a page as MyWindow adds it.
const { test, before, after } = require('node:test');
const assert = require('node:assert');
const path = require('node:path');
const { pathToFileURL } = require('node:url');
const { chromium } = require('playwright-core');

const delim = '^60ff6d099b1296c2429cbb6cbab7029b^';
let browser, page;

before(async () => {
    // launch gives chromium a new, empty user-data dir of its own.
    browser = await chromium.launch({
        executablePath: '/usr/bin/chromium',
        headless: true,
        args: ['--no-sandbox', '--disable-gpu', '--disable-background-networking', '--disable-component-update',
            '--disable-sync', '--no-first-run'],
    });
    page = await browser.newPage({ viewport: { width: 800, height: 800 } });
    await page.goto(pathToFileURL(path.join(__dirname, 'page.html')).href);
    await page.addScriptTag({ url: pathToFileURL(path.join(__dirname, '..', 'src', 'surf.js')).href });
});

after(async () => {
    await browser.close();
});

function select(x, y) {
    return page.evaluate(([x, y, delim]) => surfium.select(x, y, 50, delim, 'Empty'), [x, y, delim]);
}

function records(answer) {
    const fields = answer.split(delim);
    const list = [];
    for (let i = 0; i < fields.length; i += 7) {
        list.push(fields.slice(i, i + 7));
    }
    return list;
}

test('select lists the visible links and fields near the point, in page order, the one under it direct', async () => {
    const list = records(await select(60, 35));
    const src = pathToFileURL(path.join(__dirname, 'pic.png')).href;
    assert.deepStrictEqual(list, [
        ['0', '1', '-1', 'next.html', 'Next page', 'Empty', 'Empty'],
        ['1', '0', '-1', 'http://images.test/big', 'Empty', 'Picture', src],
        ['2', '0', '0', '', "it's", '', ''],
        ['3', '0', '1', '', '', '', ''],
        ['4', '0', '2', '', '', '', ''],
        ['5', '0', '3', '', 'Press', '', ''],
    ]);
});

test('select answers nothing far from every element', async () => {
    assert.strictEqual(await select(400, 300), '');
});

test('click, setValue and blink act on the element that the last select gave that id', async () => {
    const list = records(await select(60, 35));
    const id = (type) => list.find((r) => r[2] === type)[0];

    await page.evaluate((i) => surfium.click(i), Number(id('3')));
    assert.strictEqual(await page.locator('button').getAttribute('data-clicked'), 'yes');

    const text = 'say "hi" \\ it\'s';
    await page.evaluate(([i, t]) => surfium.setValue(i, t), [Number(id('0')), text]);
    assert.strictEqual(await page.locator('input:not([type])').inputValue(), text);

    const field = page.locator('input[type=password]');
    await field.evaluate((el) => { el.style.outline = 'green dotted 1px'; });
    await page.evaluate((i) => surfium.blink(i), Number(id('1')));
    await page.waitForFunction(() => document.querySelector('input[type=password]').style.outline !== 'green dotted 1px', null, { timeout: 3000 });
    await page.waitForTimeout(2000);
    assert.strictEqual(await field.evaluate((el) => el.style.outline), 'green dotted 1px');
});
