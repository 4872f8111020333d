/* Stands in for the jQuery SimpleModal plugin: $(el).modal(options) shows the element as a modal dialog, $.modal.close() hides it. */
(function ($) {
    var current = null, overlay = null;
    $.fn.modal = function (options) {
        var opts = $.extend({ overlayCss: {}, appendTo: 'body' }, options);
        $.modal.close();
        overlay = $('<div class="simplemodal-overlay"></div>')
            .css($.extend({ position: 'fixed', left: 0, top: 0, width: '100%', height: '100%', opacity: 0.5, zIndex: 1000 }, opts.overlayCss))
            .appendTo(opts.appendTo);
        current = this.first();
        current.data('simplemodal-parent', current.parent())
            .appendTo(opts.appendTo)
            .css({ position: 'fixed', left: '50%', top: '20%', transform: 'translateX(-50%)', zIndex: 1001, background: '#fff', border: '1px solid #888', padding: '10px' })
            .show();
        return this;
    };
    $.modal = {
        close: function () {
            if (current) {
                current.hide().appendTo(current.data('simplemodal-parent') || 'form');
                current = null;
            }
            if (overlay) {
                overlay.remove();
                overlay = null;
            }
        }
    };
})(jQuery);
