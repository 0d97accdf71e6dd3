#!/usr/bin/env python3
"""Stand-in for the three online services the program queries (not the real services).

One small HTTP server, reached as the program's HTTP proxy (http_proxy=http://127.0.0.1:PORT), so
the clients keep their own URLs. It answers from its own small word list:
  dictionary.reference.com  /api/lookup.php (ref=synonym too), /api/thes_lookup.php: Dictionary.com XML
  www.google.com            /dictionary?langpair=xx|yy&q=word: the Google dictionary result page
  xx.m.wikipedia.org        /wiki/?search=Title: the mobile Wikipedia article page
Usage: server.py [PORT]   (default 18080)
"""
import html
import sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlsplit

# term -> (pronunciation, part of speech, definitions, synonyms)
WORDS = {
    'house': ('hous', 'noun', ['a building in which people live', 'a family or dynasty'],
              ['home', 'dwelling', 'residence']),
    'happy': ('hap-ee', 'adjective', ['feeling or showing pleasure', 'fortunate or lucky'],
              ['glad', 'cheerful', 'content']),
    'run': ('ruhn', 'verb', ['to move swiftly on foot', 'to operate or function'],
            ['sprint', 'dash', 'race']),
}

# langpair -> {word: translation}
PAIRS = {
    'en|iw': {'house': 'בית', 'dog': 'כלב', 'water': 'מים'},
    'iw|en': {'בית': 'house', 'כלב': 'dog', 'מים': 'water'},
    'en|de': {'house': 'Haus', 'dog': 'Hund', 'water': 'Wasser'},
    'en|fr': {'house': 'maison', 'dog': 'chien', 'water': 'eau'},
    'en|en': {'house': 'a building for human habitation', 'dog': 'a domesticated canine'},
}

# language code -> {title: article text}
ARTICLES = {
    'en': {'Paris': 'Paris is the capital and largest city of France.',
           'Moon': 'The Moon is the only natural satellite of Earth.'},
    'he': {'ירושלים': 'ירושלים היא עיר הבירה של ישראל.',
           'ירח': 'הירח הוא הלוויין הטבעי היחיד של כדור הארץ.'},
}


def esc(text):
    return html.escape(text, quote=True)


def dictionary_xml(term):
    entry = WORDS.get(term.lower())
    if entry is None:
        return '<?xml version="1.0" encoding="UTF-8"?><dictionary count="0" term="%s"></dictionary>' % esc(term)
    pg, pos, defs, _ = entry
    ls = ''.join('<def num="%d"><ls><l>%s</l></ls></def>' % (i + 1, esc(d)) for i, d in enumerate(defs))
    return ('<?xml version="1.0" encoding="UTF-8"?><dictionary count="1" term="%s"><entry>'
            '<term>%s</term><pg>%s</pg><pos>%s</pos>%s<defGroup num="1"><def><pos>%s</pos></def></defGroup>'
            '</entry></dictionary>' % (esc(term), esc(term), esc(pg), esc(pos), ls, esc(pos)))


def thesaurus_xml(term, synonyms_only):
    entry = WORDS.get(term.lower())
    if entry is None:
        return '<?xml version="1.0" encoding="UTF-8"?><thesaurus count="0" term="%s"></thesaurus>' % esc(term)
    _, pos, defs, syns = entry
    syn = '<synonyms>%s</synonyms>' % ''.join('<syn>%s</syn>' % esc(s) for s in syns)
    if synonyms_only:
        return ('<?xml version="1.0" encoding="UTF-8"?><thesaurus count="%d" term="%s">'
                '<term>%s</term><ref type="synonym">%s</ref>%s</thesaurus>'
                % (len(syns), esc(term), esc(term), esc(term), syn))
    return ('<?xml version="1.0" encoding="UTF-8"?><thesaurus count="1" term="%s"><entry><term>%s</term>'
            '<pos>%s</pos><def>%s</def>%s</entry></thesaurus>' % (esc(term), esc(term), esc(pos), esc(defs[0]), syn))


def error_xml(title, href):
    return ('<?xml version="1.0" encoding="UTF-8"?><error><detail><title>%s</title><content>'
            '<LineNumber>1</LineNumber><Href>%s</Href></content></detail></error>' % (esc(title), esc(href)))


def google_page(pair, word):
    translation = PAIRS.get(pair, {}).get(word.lower())
    top = ('<html><head><title>%s - Google Dictionary</title></head><body bgcolor=#ffffff>'
           '<base href="http://www.google.com/"><div id="page">'
           '<div id="lgl"><a href="/"><img src="/logo.gif" alt="Google"></a></div>' % esc(word))
    if translation is None:
        # No result block: the page the client's pattern does not match.
        return top + '<p>No dictionary results for %s.</p></div></body></html>' % esc(word)
    return (top + '<div id="cset">%s</div><div id="main"><br> <div class=g><b>%s</b> '
            '<a onMouseOver="window.status=\'\'" href="/dictionary?langpair=%s&q=%s">%s</a></div><br></div>'
            '</div></body></html>' % (esc(pair), esc(word), esc(pair), esc(word), esc(translation)))


def wikipedia_page(lang, title):
    text = ARTICLES.get(lang, {}).get(title)
    if text is None:
        return 404, ('<html><body><h1>Not found</h1><p>The article "%s" does not exist.</p></body></html>'
                     % esc(title))
    return 200, ('<html><body><h1>%s</h1><div class="content" id="mw-content-text"><p>%s</p></div>'
                 '<div class="mw-mf-notice-content">notice</div></body></html>' % (esc(title), esc(text)))


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        url = urlsplit(self.path)
        host = (url.hostname or self.headers.get('Host', '')).lower()
        query = parse_qs(url.query)
        term = query.get('term', query.get('q', query.get('search', [''])))[0]
        status, ctype, body = 404, 'text/html', '<html><body><p>Unknown service.</p></body></html>'
        if host == 'dictionary.reference.com':
            ctype = 'text/xml'
            if not term or url.path not in ('/api/lookup.php', '/api/thes_lookup.php'):
                body = error_xml('Missing or invalid term', self.path)
            elif url.path == '/api/thes_lookup.php':
                status, body = 200, thesaurus_xml(term, False)
            elif query.get('ref') == ['synonym']:
                status, body = 200, thesaurus_xml(term, True)
            else:
                status, body = 200, dictionary_xml(term)
        elif host == 'www.google.com' and url.path == '/dictionary':
            status, body = 200, google_page(query.get('langpair', [''])[0], term)
        elif host.endswith('.m.wikipedia.org'):
            status, body = wikipedia_page(host.split('.')[0], term)
        data = body.encode('utf-8')
        self.send_response(status)
        self.send_header('Content-Type', ctype + '; charset=utf-8')
        self.send_header('Content-Length', str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def log_message(self, fmt, *args):
        sys.stderr.write('services stand-in: %s\n' % (fmt % args))


if __name__ == '__main__':
    port = int(sys.argv[1]) if len(sys.argv) > 1 else 18080
    ThreadingHTTPServer(('127.0.0.1', port), Handler).serve_forever()
