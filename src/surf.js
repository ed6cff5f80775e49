// The page script: MyWindow adds it to every page it loads (Settings.JSUserRef) and calls it to list
// the links and form fields near a tap and to act on them.
var surfium = (function ()
{
    // The elements of the last select, by the id it gave them.
    var elements = [];
    var blinking = [];

    var inputTypes = { text: 0, password: 1, submit: 2, button: 3 };

    // -1 for a link, 0 to 3 for a form field (FormType), null for anything else.
    function typeOf(el)
    {
        var tag = el.tagName.toLowerCase();
        if (tag === 'a')
        {
            return el.hasAttribute('href') ? -1 : null;
        }
        if (tag === 'button')
        {
            return inputTypes.button;
        }
        return inputTypes.hasOwnProperty(el.type) ? inputTypes[el.type] : null;
    }

    function isVisible(el)
    {
        return el.getClientRects().length > 0 && window.getComputedStyle(el).visibility !== 'hidden';
    }

    function orEmpty(text, empty)
    {
        return text === '' ? empty : text;
    }

    function select(x, y, size, delim, empty)
    {
        var fields = [];
        elements = [];
        var all = document.querySelectorAll('a, input, button');
        for (var i = 0; i < all.length; i++)
        {
            var el = all[i];
            var type = typeOf(el);
            if (type === null || !isVisible(el))
            {
                continue;
            }
            var box = el.getBoundingClientRect();
            var dx = Math.max(box.left - x, 0, x - box.right);
            var dy = Math.max(box.top - y, 0, y - box.bottom);
            if (Math.sqrt(dx * dx + dy * dy) > size)
            {
                continue;
            }
            var id = elements.length;
            elements.push(el);
            var dc = dx === 0 && dy === 0 ? 1 : 0;
            if (type === -1)
            {
                var img = el.querySelector('img');
                fields.push(id, dc, type, el.getAttribute('href'), orEmpty(el.textContent.trim(), empty),
                    orEmpty(img ? img.alt : '', empty), orEmpty(img ? img.src : '', empty));
            }
            else
            {
                var label = el.tagName.toLowerCase() === 'button' ? el.textContent.trim() : el.value;
                fields.push(id, dc, type, '', label, '', '');
            }
        }
        return fields.join(delim);
    }

    function click(id)
    {
        elements[id].click();
    }

    function setValue(id, text)
    {
        elements[id].value = text;
    }

    // Flashes an outline a few times, then gives the element its own outline back.
    function blink(id)
    {
        var el = elements[id];
        if (blinking.indexOf(el) >= 0)
        {
            return;
        }
        blinking.push(el);
        var own = el.style.outline;
        var flashes = 6;
        var timer = window.setInterval(function ()
        {
            flashes--;
            el.style.outline = flashes % 2 === 1 ? '3px solid #3C8CC8' : own;
            if (flashes === 0)
            {
                window.clearInterval(timer);
                blinking.splice(blinking.indexOf(el), 1);
            }
        }, 150);
    }

    return { select: select, click: click, setValue: setValue, blink: blink };
})();
