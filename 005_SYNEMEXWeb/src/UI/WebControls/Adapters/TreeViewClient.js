// Client side of TreeViewAdapter: a click on a node's text folds or unfolds its nested list,
// and checking a node's box sets the boxes of all nodes below it.
function __TreeViewClient(id) {
    var root = document.getElementById(id);
    if (!root) return;
    var items = root.getElementsByTagName('li');
    for (var i = 0; i < items.length; i++) {
        (function (item) {
            var list = null, toggle = null, box = null;
            for (var c = item.firstChild; c; c = c.nextSibling) {
                if (c.nodeType !== 1) continue;
                var tag = c.tagName.toLowerCase();
                if (tag === 'ul') list = c;
                else if (tag === 'span' || tag === 'label') toggle = toggle || c;
                else if (tag === 'input' && c.type === 'checkbox') box = c;
            }
            if (list && toggle) {
                item.className += ' tree-branch tree-open';
                toggle.onclick = function () {
                    var open = list.style.display !== 'none';
                    list.style.display = open ? 'none' : '';
                    item.className = item.className.replace(open ? 'tree-open' : 'tree-closed', open ? 'tree-closed' : 'tree-open');
                    return toggle.tagName.toLowerCase() !== 'label';
                };
            }
            if (list && box) {
                box.onclick = function () {
                    var boxes = list.getElementsByTagName('input');
                    for (var b = 0; b < boxes.length; b++) {
                        if (boxes[b].type === 'checkbox') boxes[b].checked = box.checked;
                    }
                };
            }
        })(items[i]);
    }
}
