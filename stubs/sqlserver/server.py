#!/usr/bin/env python3
# A stand-in for Microsoft SQL Server that speaks TDS to the program's SqlClient and runs the statements on SQLite, one SQLite file per database.
"""Usage: server.py --port PORT --data DIR   (PORT 0 picks a free port; prints "PORT <n>" once listening)

DIR/<name>.sqlite is the database <name> (names are case-insensitive); DIR/master.sqlite always exists.
The T-SQL the program sends is tokenized and rewritten into SQLite's dialect. A construct that is met
but not implemented is answered with an ERROR token (a SqlException on the client), never with a guess.
Datetimes are stored as text 'YYYY-MM-DD HH:MM:SS.fff'; text columns compare case-insensitively.
Stored procedures: PROCS maps a lower-case name to fn(session, args), args mapping lower-case parameter
names (without '@') to values; the handler calls session.run(sql, params, 0xFF) to run T-SQL whose
results go back to the caller (params: {'p_' + lower-case name: value}).
"""
import argparse, itertools, os, re, socket, socketserver, sqlite3, struct, threading, time, traceback, uuid
from datetime import datetime, timedelta, date
from decimal import Decimal, ROUND_HALF_UP

SERVER_NAME = 'sqlite-standin'
PROPS = {'edition': 'SQLite stand-in', 'productversion': '11.0.0.0'}
VERSION_TEXT = 'TDS stand-in on SQLite ' + sqlite3.sqlite_version
COLLATION = bytes([0x04, 0x08, 0xD0, 0x00, 0x00])  # LCID 0x0804, case-insensitive: varchar is GBK
NOW_SQL = "strftime('%Y-%m-%d %H:%M:%f','now','localtime')"
BASE = datetime(1900, 1, 1)
TL, SPIDS, PROCS, REGISTRY = threading.local(), itertools.count(51), {}, None

class SqlError(Exception):
    def __init__(self, number, message, cls=16):
        super().__init__(message)
        self.number, self.message, self.cls = number, message, cls

def unsupported(what):
    return SqlError(102, f'{what} is not supported by this stand-in.')

# ---------------------------------------------------------------- dates and SQL functions
DT_RE = re.compile(r'(\d{4})[-/.]?(\d{1,2})[-/.]?(\d{1,2})(?:[ T]+(\d{1,2}):(\d{1,2})(?::(\d{1,2})(?:\.(\d{1,7}))?)?)?$')
MDY_RE = re.compile(r'(\d{1,2})/(\d{1,2})/(\d{4})(?:\s+(\d{1,2}):(\d{1,2})(?::(\d{1,2})(?:\.(\d{1,7}))?)?\s*([AaPp][Mm])?)?$')
DT_FULL = re.compile(r'\d{4}-\d\d-\d\d \d\d:\d\d:\d\d\.\d{3}')
UNITS = {'year': 'year', 'yy': 'year', 'yyyy': 'year', 'month': 'month', 'mm': 'month', 'm': 'month', 'day': 'day',
         'dd': 'day', 'd': 'day', 'hour': 'hour', 'hh': 'hour', 'minute': 'minute', 'mi': 'minute', 'n': 'minute',
         'second': 'second', 'ss': 'second', 's': 'second'}

def parse_dt(v):
    if isinstance(v, (int, float)):
        return BASE + timedelta(days=v)
    s = str(v).strip()
    m = DT_RE.match(s)
    if not s:
        return BASE  # '' converts to 1900-01-01, as on the real server
    if not m:  # us_english month/day/year, as a .NET DateTime's ToString() writes it
        m2 = MDY_RE.match(s)
        if m2:
            mo, d, y, hh, mi, ss, frac, ampm = m2.groups()
            hh = int(hh or 0) % 12 + (12 if (ampm or '').upper() == 'PM' else 0) if ampm else hh
            m = DT_RE.match(f'{y}-{mo}-{d} {hh or 0}:{mi or 0}:{ss or 0}.{frac or 0}')
    if not m:
        raise SqlError(241, 'Conversion failed when converting date and/or time from character string.')
    y, mo, d, hh, mi, ss, frac = m.groups()
    try:
        return datetime(int(y), int(mo), int(d), int(hh or 0), int(mi or 0), int(ss or 0), int((frac or '0')[:6].ljust(6, '0')))
    except ValueError:
        raise SqlError(242, 'The conversion of a varchar data type to a datetime data type resulted in an out-of-range value.')

def fmt_dt(d):
    return d.strftime('%Y-%m-%d %H:%M:%S.') + '%03d' % (d.microsecond // 1000)

def _style0(d):
    return f"{d.strftime('%b')} {d.day:2d} {d.year} {(d.hour % 12) or 12:2d}:{d.minute:02d}{'AM' if d.hour < 12 else 'PM'}"

DATE_STYLES = {0: _style0, 100: _style0, 23: '%Y-%m-%d', 20: '%Y-%m-%d %H:%M:%S', 120: '%Y-%m-%d %H:%M:%S',
               21: fmt_dt, 121: fmt_dt, 101: '%m/%d/%Y', 102: '%Y.%m.%d', 108: '%H:%M:%S', 111: '%Y/%m/%d', 112: '%Y%m%d'}

def f_dt(v, date_only):
    d = None if v is None else parse_dt(v)
    return d and fmt_dt(datetime(d.year, d.month, d.day) if date_only else d)

def f_dateadd(unit, n, v):
    if n is None or v is None:
        return None
    d, n = parse_dt(v), int(n)
    if unit in ('month', 'year'):
        y, m = divmod(d.month - 1 + n * (12 if unit == 'year' else 1), 12)
        y, m = d.year + y, m + 1
        last = ((date(y + 1, 1, 1) if m == 12 else date(y, m + 1, 1)) - timedelta(days=1)).day
        return fmt_dt(d.replace(year=y, month=m, day=min(d.day, last)))
    return fmt_dt(d + timedelta(**{unit + 's': n}))

def f_datediff(unit, a, b):  # counts boundaries crossed, like the real server
    if a is None or b is None:
        return None
    a, b = parse_dt(a), parse_dt(b)
    if unit in ('year', 'month'):
        return (b.year - a.year) * (1 if unit == 'year' else 12) + (0 if unit == 'year' else b.month - a.month)
    if unit == 'day':
        return (b.date() - a.date()).days
    secs = {'hour': 3600, 'minute': 60, 'second': 1}[unit]
    return ((b - BASE) // timedelta(seconds=secs)) - ((a - BASE) // timedelta(seconds=secs))

def f_datepart(unit, v):
    return None if v is None else getattr(parse_dt(v), unit)

def f_fmt(x, style, n):
    if x is None:
        return None
    s = str(int(x)) if isinstance(x, float) and x.is_integer() else str(x)
    if style is not None and isinstance(x, str):
        f = DATE_STYLES.get(int(style))
        if f is None:
            raise SqlError(281, f'{style} is not a valid style number when converting from datetime to a character string.')
        try:
            d = parse_dt(x)
            s = f(d) if callable(f) else d.strftime(f)
        except SqlError:
            pass  # a character string keeps its text: the style applies to datetimes
    return s[:n] if n else s

def f_toint(x):
    if x is None or isinstance(x, int):
        return x
    try:
        return int(x) if isinstance(x, float) else int(str(x).strip() or '0')
    except ValueError:
        raise SqlError(245, f"Conversion failed when converting the nvarchar value '{x}' to data type int.")

def f_tonum(x):
    try:
        return None if x is None else float(x if isinstance(x, (int, float)) else str(x).strip())
    except ValueError:
        raise SqlError(8114, 'Error converting data type nvarchar to numeric.')

def f_squareround(x, n):  # the accounting database's dbo.f_SquareRound(value, decimals): rounds half away from zero
    if x is None or n is None:
        return None
    return float(Decimal(str(f_tonum(x))).quantize(Decimal(1).scaleb(-f_toint(n)), ROUND_HALF_UP))

def coll_tsql(a, b):  # the default collation: case-insensitive, trailing blanks ignored
    a, b = a.rstrip(' ').casefold(), b.rstrip(' ').casefold()
    return (a > b) - (a < b)

def sqlfn(f):  # keeps the SqlError of a failing function: sqlite3 only reports that one failed
    def wrapped(*args):
        try:
            return f(*args)
        except SqlError as e:
            TL.err = e
            raise
    return wrapped

FUNCS = [('_dt', 2, f_dt), ('_dateadd', 3, f_dateadd), ('_datediff', 3, f_datediff), ('_datepart', 2, f_datepart),
         ('_fmt', 3, f_fmt), ('_toint', 1, f_toint), ('_tonum', 1, f_tonum),
         ('f_squareround', 2, f_squareround)]
CATALOG = """
create temp view sysobjects as select name collate TSQL as name, rowid as id, case type when 'table' then 'U' else 'V' end
  as xtype, case type when 'table' then 'U' else 'V' end as type, 1 as uid
  from main.sqlite_master where type in ('table', 'view') and name not like 'sqlite!_%' escape '!'{procs};
create temp view sys_objects as select name, id as object_id, xtype as type,
  case xtype when 'U' then 'USER_TABLE' when 'P' then 'SQL_STORED_PROCEDURE' else 'VIEW' end as type_desc, 1 as schema_id from sysobjects;
create temp view sys_tables as select name, object_id, type, type_desc, schema_id from sys_objects where type = 'U';
create temp view syscolumns as select p.name collate TSQL as name, o.id as id, p.cid + 1 as colid
  from sysobjects o join pragma_table_info(o.name, 'main') p;
create temp view information_schema_tables as select '{db}' as TABLE_CATALOG, 'dbo' as TABLE_SCHEMA, name as TABLE_NAME,
  case xtype when 'U' then 'BASE TABLE' else 'VIEW' end as TABLE_TYPE from sysobjects where xtype <> 'P';
create temp view information_schema_columns as select '{db}' as TABLE_CATALOG, 'dbo' as TABLE_SCHEMA, o.name as TABLE_NAME,
  p.name collate TSQL as COLUMN_NAME, p.cid + 1 as ORDINAL_POSITION, p.dflt_value as COLUMN_DEFAULT,
  case when p."notnull" then 'NO' else 'YES' end as IS_NULLABLE,
  replace(replace(lower(trim(substr(p.type, 1, instr(p.type || '(', '(') - 1))), 'integer', 'int'), 'real ', '') as DATA_TYPE
  from sysobjects o join pragma_table_info(o.name, 'main') p;
create temp table sysdatabases (name text collate TSQL, dbid int);
create temp view sys_databases as select name, dbid as database_id from sysdatabases;
"""
CATALOG_NAMES = {'sys_objects', 'sys_tables', 'sys_databases', 'information_schema_tables', 'information_schema_columns'}

# ---------------------------------------------------------------- tokens and statements
TOKEN_RE = re.compile(r"(?P<ws>\s+)|(?P<cm>--[^\n]*|/\*.*?\*/)|(?P<str>[Nn]?'(?:[^']|'')*')|(?P<br>\[(?:[^\]]|\]\])*\])"
                      r'|(?P<dq>"(?:[^"]|"")*")|(?P<var>@@?[\w#$@]+)|(?P<hex>0[xX][0-9a-fA-F]*)'
                      r'|(?P<num>(?:\d+\.?\d*|\.\d+)(?:[eE][-+]?\d+)?)|(?P<word>#{0,2}[^\W\d][\w$#@]*)'
                      r'|(?P<op><>|!=|>=|<=|[-+*/%=<>(),.;~&|^])', re.S)

class T:
    __slots__ = ('kind', 'v', 'low')  # kind: word id str num hex var op

    def __init__(self, kind, v):
        self.kind, self.v, self.low = kind, v, v.lower()

class Group(list):  # the nodes inside one pair of parentheses
    pass

def W(word):
    return T('word', word)

def tokenize(text):
    toks, pos, line_start = [], 0, True
    while pos < len(text):
        m = TOKEN_RE.match(text, pos)
        if not m:
            if text[pos] == "'":
                raise SqlError(105, f"Unclosed quotation mark after the character string '{text[pos + 1:pos + 40]}'.")
            raise SqlError(102, f"Incorrect syntax near '{text[pos:pos + 10]}'.")
        kind, s, pos = m.lastgroup, m.group(), m.end()
        if kind in ('ws', 'cm'):  # a line holding only GO separates statements
            if '\n' in s:
                line_start = True
                if toks and toks[-1].kind == 'go':
                    toks[-1] = T('op', ';')
            continue
        if toks and toks[-1].kind == 'go':
            toks[-1] = W('GO')
        if kind == 'str':
            t = T('str', s[s.index("'") + 1:-1].replace("''", "'"))
        elif kind in ('br', 'dq'):
            t = T('id', s[1:-1].replace(s[-1] * 2, s[-1]))
        else:
            t = T('go' if kind == 'word' and s.lower() == 'go' and line_start else kind, s)
        toks.append(t)
        line_start = False
    if toks and toks[-1].kind == 'go':
        toks[-1] = T('op', ';')
    return toks

def is_op(n, *vs):
    return isinstance(n, T) and n.kind == 'op' and n.v in vs

def is_w(n, *words):
    return isinstance(n, T) and n.kind == 'word' and n.low in words

def is_word(n):
    return isinstance(n, T) and n.kind == 'word'

def is_name(n):
    return isinstance(n, T) and n.kind in ('word', 'id')

def at(nodes, i):
    return nodes[i] if 0 <= i < len(nodes) else None

def lit(s):
    return "'" + str(s).replace("'", "''") + "'"

def render(n):
    if isinstance(n, Group):
        return '(' + ' '.join(map(render, n)) + ')'
    if n.kind == 'id':
        return '"' + n.v.replace('"', '""') + '"'
    if n.kind == 'str':
        return lit(n.v)
    if n.kind == 'hex':
        return "X'" + '0' * (len(n.v) % 2) + n.v[2:] + "'"
    return n.v

def nest(toks):
    stack = [[]]
    for t in toks:
        if is_op(t, '('):
            stack[-1].append(Group())
            stack.append(stack[-1][-1])
        elif is_op(t, ')'):
            if len(stack) == 1:
                raise SqlError(102, "Incorrect syntax near ')'.")
            stack.pop()
        else:
            stack[-1].append(t)
    if len(stack) != 1:
        raise SqlError(102, "Incorrect syntax near '('.")
    return stack[0]

def flatten(nodes):
    for n in nodes:
        yield from flatten(n) if isinstance(n, Group) else [n]

def split_commas(nodes):
    out = [[]]
    for n in nodes:
        out.append([]) if is_op(n, ',') else out[-1].append(n)
    return out if any(out) else []

def pkey(name):  # the SQLite parameter name of a T-SQL variable
    return 'p_' + re.sub(r'\W', '_', name.lstrip('@').lower())

STMT_START = {'select', 'insert', 'update', 'delete', 'create', 'drop', 'alter', 'declare', 'use', 'truncate', 'if',
              'else', 'set', 'with', 'begin', 'end', 'commit', 'rollback', 'exec', 'execute'}
DML = {'select', 'insert', 'update', 'delete'}

def starts_stmt(w, cur, nxt, case, seen):
    """Does keyword w at nesting depth 0 begin a new statement (T-SQL needs no ';' between them)?"""
    first, prev = cur[0].low, cur[-1].low
    if case:
        return False
    if first == 'if' or w in ('end', 'else'):
        return True
    if w == 'select' and prev in ('union', 'all', 'except', 'intersect', 'as'):
        return False
    if w in DML:
        if first == 'with' or w != 'select' and prev == 'on':
            return bool(seen & DML) and prev != 'on'
        return bool(seen & {'values', 'select'}) if first == 'insert' and w == 'select' else True
    if w == 'set':
        return first not in ('update', 'alter') and prev not in ('delete', 'update')
    if w in ('create', 'drop', 'alter'):
        return first != 'alter'
    return is_name(nxt) if w == 'with' else True

def split_statements(toks):
    out, cur, depth, case, seen = [], [], 0, 0, set()
    for i, t in enumerate(toks):
        if t.kind == 'op' and t.v in '();':
            if t.v == ';' and depth == 0:
                out, cur, case, seen = out + [cur] if cur else out, [], 0, set()
                continue
            depth += 1 if t.v == '(' else -1
        elif t.kind == 'word' and depth == 0 and cur and t.low in STMT_START and \
                starts_stmt(t.low, cur, at(toks, i + 1), case, seen):
            out, cur, case, seen = out + [cur], [], 0, set()
        if t.kind == 'word':
            case += (t.low == 'case') - (t.low == 'end' and case > 0)
            seen.add(t.low) if depth == 0 else None
        cur.append(t)
    return out + [cur] if cur else out

def parse_items(stmts):
    """[('sql', tokens) | ('if', condition tokens, body item)]; only 'IF cond <one statement>' is supported."""
    items, i = [], 0
    while i < len(stmts):
        s = stmts[i]
        if is_w(s[0], 'else', 'end') or is_w(s[0], 'begin') and not is_w(at(s, 1), 'tran', 'transaction'):
            raise unsupported(f'{s[0].v.upper()} (only IF <condition> <one statement>)')
        if is_w(s[0], 'if'):
            if len(s) < 2 or i + 1 >= len(stmts) or is_w(stmts[i + 1][0], 'if'):
                raise SqlError(102, "Incorrect syntax near 'IF'.")
            body, i = parse_items([stmts[i + 1]])[0], i + 1
            items.append(('if', s[1:], body))
        else:
            items.append(('sql', s))
        i += 1
    return items

# ---------------------------------------------------------------- result typing
INT_SIZES = {'int': 4, 'integer': 4, 'smallint': 2, 'tinyint': 1, 'bigint': 8}
CHAR_TYPES = {'char', 'varchar', 'nchar', 'nvarchar'}
DT_TYPES = {'datetime', 'smalldatetime', 'date'}
IDENT_RE = re.compile(r'[^\W\d][\w$#@]*')

def decl_kind(decl):
    """('int', size) ('bit',) ('dec', p, s) ('flt',) ('dt',) ('str',) ('bin',) or None from a declared type."""
    m = re.match(r'\s*(?:real\s+(?=\w))?(\w+)\s*(?:\(\s*(\d+)\s*(?:,\s*(\d+))?)?', (decl or '').lower())
    b, p, s = m.groups() if m else (None, None, None)
    if b in INT_SIZES:
        return ('int', INT_SIZES[b])
    if b in ('decimal', 'numeric'):
        return ('dec', min(max(int(p or 18), 1), 38), int(s) if s else (0 if p else 4))
    if b in ('money', 'smallmoney'):
        return ('dec', 19 if b == 'money' else 10, 4)
    if b in CHAR_TYPES or b in ('text', 'ntext', 'sysname', 'uniqueidentifier'):
        return ('str',)
    return {'bit': ('bit',), 'float': ('flt',), 'real': ('flt',), 'image': ('bin',), 'varbinary': ('bin',),
            'binary': ('bin',), **{t: ('dt',) for t in DT_TYPES}}.get(b)

def fits(k, vals):  # do the values really have the declared type? (else the type is inferred)
    for v in vals:
        if k[0] in ('int', 'bit') and isinstance(v, float) and v.is_integer():
            v = int(v)
        if v is None:
            continue
        if k[0] in ('int', 'bit'):
            bits = 8 * k[1] - 1 if k[0] == 'int' else 1
            lo, hi = (0, 256) if k == ('int', 1) else (0, 2) if k[0] == 'bit' else (-(1 << bits), 1 << bits)
            if not isinstance(v, int) or not lo <= v < hi:
                return False
        elif k[0] == 'dt':
            try:
                parse_dt(v if isinstance(v, str) else None)
            except (SqlError, TypeError):
                return False
        elif not isinstance(v, {'dec': (int, float), 'flt': (int, float), 'str': str, 'bin': bytes}[k[0]]):
            return False
    return True

def infer(vals):
    vs = [v for v in vals if v is not None]
    if vs and all(isinstance(v, int) for v in vs):
        return ('int', 4 if all(-2 ** 31 <= v < 2 ** 31 for v in vs) else 8)
    if vs and all(isinstance(v, (int, float)) for v in vs):
        return ('flt',)
    if vs and all(isinstance(v, bytes) for v in vs):
        return ('bin',)
    return ('dt',) if vs and all(isinstance(v, str) and DT_FULL.fullmatch(v) for v in vs) else ('str',)

def typeinfo(k, plp):
    if k[0] == 'str':
        return (b'\xe7\xff\xff' if plp else b'\xe7\x40\x1f') + COLLATION  # nvarchar(max) / nvarchar(4000)
    if k[0] in ('int', 'dec'):
        return bytes([0x26, k[1]]) if k[0] == 'int' else bytes([0x6a, 17, k[1], k[2]])  # INTN, DECIMALN
    return {'bit': b'\x68\x01', 'flt': b'\x6d\x08', 'dt': b'\x6f\x08', 'bin': b'\xa5\xff\xff'}[k[0]]

def plp_bytes(b):
    return struct.pack('<Q', len(b)) + (struct.pack('<I', len(b)) + b if b else b'') + b'\0\0\0\0'

def encode(k, plp, v):
    t = k[0]
    if v is None:
        return b'\xff' * 8 if plp or t == 'bin' else b'\xff\xff' if t == 'str' else b'\x00'
    if t == 'int':
        return bytes([k[1]]) + int(v).to_bytes(k[1], 'little', signed=k[1] != 1)
    if t == 'bit':
        return b'\x01' + bytes([bool(v)])
    if t == 'flt':
        return b'\x08' + struct.pack('<d', float(v))
    if t == 'dec':
        d = Decimal(repr(v) if isinstance(v, float) else v).quantize(Decimal(1).scaleb(-k[2]), ROUND_HALF_UP)
        i = int(d.scaleb(k[2]))
        return b'\x11' + bytes([i >= 0]) + abs(i).to_bytes(16, 'little')
    if t == 'dt':  # days since 1900-01-01, 1/300 seconds since midnight
        d = parse_dt(v)
        days, ticks = (d - BASE).days, round((d.hour * 3600 + d.minute * 60 + d.second + d.microsecond / 1e6) * 300)
        return b'\x08' + struct.pack('<iI', *((days + 1, 0) if ticks >= 300 * 86400 else (days, ticks)))
    if t == 'str':
        b = (str(int(v)) if isinstance(v, float) and v.is_integer() else str(v)).encode('utf-16-le')
        return plp_bytes(b) if plp else struct.pack('<H', len(b)) + b
    return plp_bytes(v if isinstance(v, bytes) else str(v).encode('utf-8'))

# ---------------------------------------------------------------- TDS
def bvar(s):
    b = s.encode('utf-16-le')
    return bytes([len(b) // 2]) + b

def envchange(typ, new, old):
    body = bytes([typ]) + new + old
    return b'\xe3' + struct.pack('<H', len(body)) + body

def error_token(e, line_size=4):  # before LOGINACK the client reads a 2-byte line number
    msg = e.message[:2000].encode('utf-16-le')
    body = struct.pack('<iBBH', e.number, 1, e.cls, len(msg) // 2) + msg + bvar(SERVER_NAME) + b'\0' + \
        (1).to_bytes(line_size, 'little')
    return b'\xaa' + struct.pack('<H', len(body)) + body

def prelogin_reply():  # VERSION, ENCRYPTION = not supported, INSTOPT, THREADID, MARS = off
    opts, head, body = [(0, bytes([11, 0, 0x0C, 0x38, 0, 0])), (1, b'\x02'), (2, b'\x00'), (3, b''), (4, b'\x00')], b'', b''
    for tok, data in opts:
        head, body = head + struct.pack('>BHH', tok, 26 + len(body), len(data)), body + data
    return head + b'\xff' + body

class Out:
    """The tokens of one response; every DONE token but the last gets the 'more results' bit."""
    def __init__(self):
        self.items = []

    def add(self, b):
        self.items.append(b)

    def done(self, tok, status=0, cmd=0, count=0):  # tok: 0xFD DONE, 0xFE DONEPROC, 0xFF DONEINPROC
        self.items.append((tok, status, cmd, count))

    def error(self, e, tok):
        self.add(error_token(e))
        self.done(tok, 2)

    def render(self):
        if not any(isinstance(x, tuple) for x in self.items):
            self.done(0xFD)
        last = max(i for i, x in enumerate(self.items) if isinstance(x, tuple))
        return b''.join(struct.pack('<BHHQ', x[0], x[1] | (i < last), x[2], x[3]) if isinstance(x, tuple) else x
                        for i, x in enumerate(self.items))

def u16(b, pos):
    return struct.unpack_from('<H', b, pos)[0]

NOT_SENT = object()  # a parameter sent with the 'default' flag (a C# null Value)

def decode_fixed(t, raw):  # INTN BITN FLTN MONEYN DATETIMN GUID values
    n = len(raw)
    if t == 0x26:
        return int.from_bytes(raw, 'little', signed=n > 1)
    if t == 0x68:
        return int(raw[0] != 0)
    if t == 0x6D:
        return struct.unpack('<f' if n == 4 else '<d', raw)[0]
    if t == 0x6E:
        hi, lo = struct.unpack('<iI', raw) if n == 8 else (0, struct.unpack('<i', raw)[0])
        return (hi << 32 | lo if n == 8 else lo) / 10000
    if t == 0x6F:
        days, frac = struct.unpack('<HH' if n == 4 else '<iI', raw)
        return fmt_dt(BASE + timedelta(days=days, **({'minutes': frac} if n == 4 else {'milliseconds': round(frac * 10 / 3)})))
    return str(uuid.UUID(bytes_le=bytes(raw))).upper()

def read_plp(b, pos):
    if struct.unpack_from('<Q', b, pos)[0] == 0xFFFFFFFFFFFFFFFF:
        return None, pos + 8
    parts, pos = [], pos + 8
    while struct.unpack_from('<I', b, pos)[0]:
        n = struct.unpack_from('<I', b, pos)[0]
        parts.append(bytes(b[pos + 4:pos + 4 + n]))
        pos += 4 + n
    return b''.join(parts), pos + 4

def read_param(b, pos):
    """One RPC parameter -> (name, value, is_datetime), next position."""
    n = b[pos]
    name = b[pos + 1:pos + 1 + 2 * n].decode('utf-16-le')
    status, t = b[pos + 1 + 2 * n], b[pos + 2 + 2 * n]
    if status & 1:
        raise unsupported('An output parameter')
    value, pos = read_value(b, pos + 3 + 2 * n, t)
    return (name, NOT_SENT if status & 2 else value, t == 0x6F), pos

def read_value(b, pos, t):
    if t in (0x26, 0x68, 0x6D, 0x6E, 0x6F, 0x24):
        ln = b[pos + 1]
        return decode_fixed(t, b[pos + 2:pos + 2 + ln]) if ln else None, pos + 2 + ln
    if t in (0x6A, 0x6C):  # decimal, numeric: sign byte + little-endian integer, scaled
        scale, ln = b[pos + 2], b[pos + 3]
        raw = b[pos + 4:pos + 4 + ln]
        v = int.from_bytes(raw[1:], 'little') * (1 if raw[0] else -1) if ln else None
        return None if v is None else float(Decimal(v).scaleb(-scale)), pos + 4 + ln
    coll = None
    if t in (0xE7, 0xEF, 0xA7, 0xAF, 0xA5, 0xAD):  # (n)varchar, (n)char, varbinary, binary; 0xFFFF = PLP (max)
        maxlen, pos = u16(b, pos), pos + 2
        if t not in (0xA5, 0xAD):
            coll, pos = b[pos:pos + 5], pos + 5
        if maxlen == 0xFFFF:
            raw, pos = read_plp(b, pos)
        else:
            ln = u16(b, pos)
            raw, pos = (None, pos + 2) if ln == 0xFFFF else (bytes(b[pos + 2:pos + 2 + ln]), pos + 2 + ln)
    elif t in (0x22, 0x23, 0x63):  # image, text, ntext: max length, collation, 4-byte length
        if t != 0x22:
            coll = b[pos + 4:pos + 9]
        pos += 4 if t == 0x22 else 9
        ln = struct.unpack_from('<i', b, pos)[0]
        raw, pos = None if ln < 0 else bytes(b[pos + 4:pos + 4 + ln]), pos + 4 + max(ln, 0)
    else:
        raise unsupported('A parameter of TDS type 0x%02X' % t)
    if raw is None or t in (0xA5, 0xAD, 0x22):
        return raw, pos
    if t in (0xE7, 0xEF, 0x63):
        return raw.decode('utf-16-le'), pos
    lcid = coll[0] | coll[1] << 8 | (coll[2] & 0x0F) << 16
    return raw.decode('gbk' if lcid == 0x0804 else 'cp1252', errors='replace'), pos

SQLITE_ERRORS = [
    (r'no such table: (?:\w+\.)?(.+)', 208, "Invalid object name '{}'."),
    (r'no such column: (.+)', 207, "Invalid column name '{}'."),
    (r'(?:UNIQUE|PRIMARY KEY) constraint failed: (.+)', 2627,
     'Violation of PRIMARY KEY or UNIQUE KEY constraint. Cannot insert duplicate key ({}).'),
    (r'NOT NULL constraint failed: (.+)\.(.+)', 515,
     "Cannot insert the value NULL into column '{1}', table '{0}'; column does not allow nulls."),
    (r'(?:table|view|index) "?(.+?)"? already exists', 2714, "There is already an object named '{}' in the database."),
    (r'near "(.*)": syntax error', 102, "Incorrect syntax near '{}'."),
    (r'no such function: (.+)', 195, "'{}' is not a recognized built-in function name."),
    (r'ambiguous column name: (.+)', 209, "Ambiguous column name '{}'."),
    (r'(FOREIGN KEY|CHECK) constraint failed', 547, 'The statement conflicted with a {} constraint.'),
    (r'database is locked', 1222, 'Lock request time out period exceeded.'),
    (r'incomplete input', 102, 'Incorrect syntax near the end of the statement.'),
    (r'.*values were supplied|.*values for \d+ columns', 213,
     'Column name or number of supplied values does not match table definition.')]

def map_sqlite_error(e):
    if 'user-defined function raised exception' in str(e) and getattr(TL, 'err', None):
        err, TL.err = TL.err, None
        return err
    for pat, num, text in SQLITE_ERRORS:
        m = re.match(pat, str(e))
        if m:
            return SqlError(num, text.format(*m.groups()))
    return SqlError(50000, str(e))

# ---------------------------------------------------------------- databases
class Registry:
    """The database files, and how many sessions use each (a database in use cannot be dropped)."""
    def __init__(self, d):
        self.dir, self.lock, self.users = d, threading.Lock(), {}

    def find(self, name):  # -> (name as stored, path or None)
        for f in os.listdir(self.dir):
            if f.lower() == name.lower() + '.sqlite':
                return f[:-7], os.path.join(self.dir, f)
        return name, None

    def names(self):
        return sorted(f[:-7] for f in os.listdir(self.dir) if f.lower().endswith('.sqlite'))

    def use(self, name, n):
        with self.lock:
            self.users[name.lower()] = self.users.get(name.lower(), 0) + n

    def create(self, name):
        if not re.fullmatch(r'[\w$#@-]+', name):
            raise SqlError(102, f"Incorrect syntax near '{name}'.")
        with self.lock:
            if self.find(name)[1]:
                raise SqlError(1801, f"Database '{name}' already exists. Choose a different database name.")
            open(os.path.join(self.dir, name + '.sqlite'), 'xb').close()

    def drop(self, name):
        for _ in range(20):  # a client's close is only seen when its session notices the closed socket
            with self.lock:
                canon, path = self.find(name)
                if not path or canon.lower() == 'master':
                    raise SqlError(3701, f"Cannot drop the database '{name}', because it does not exist "
                                         'or you do not have permission.')
                if not self.users.get(canon.lower()):
                    for p in (path, path + '-journal'):
                        os.path.exists(p) and os.remove(p)
                    return
            time.sleep(0.1)
        raise SqlError(3702, f'Cannot drop database "{canon}" because it is currently in use.')

def open_sqlite(path, dbname):
    conn = sqlite3.connect(path, timeout=20, isolation_level=None, check_same_thread=False)
    conn.create_collation('TSQL', coll_tsql)
    for name, n, f in FUNCS:
        conn.create_function(name, n, sqlfn(f), deterministic=True)
    conn.create_function('_newid', 0, lambda: str(uuid.uuid4()).upper())
    conn.execute('pragma foreign_keys = on')
    procs = ''.join(f" union all select '{p}', 0, 'P', 'P', 1" for p in PROCS)  # stored procedures: xtype 'P'
    conn.executescript(CATALOG.replace('{db}', dbname.replace("'", "''")).replace('{procs}', procs))
    return conn

# ---------------------------------------------------------------- one client connection
class Session(socketserver.BaseRequestHandler):
    def setup(self):
        self.request.setsockopt(socket.IPPROTO_TCP, socket.TCP_NODELAY, 1)
        self.conn = self.db = self.login_db = None
        self.tran, self.tran_id, self.nocount, self.spid, self.tok = 0, 0, False, next(SPIDS), 0xFD
        self.params, self.vartypes, self.dtvars, self.coltypes = {}, {}, set(), {}
        self.aliases, self.bigcols, self.assign, self.strcols = set(), set(), [], set()

    def recvn(self, n):
        buf = bytearray()
        while len(buf) < n:
            c = self.request.recv(n - len(buf))
            if not c:
                raise ConnectionError
            buf += c
        return bytes(buf)

    def read_msg(self):  # packets: type, status (0x01 last, 0x08 reset connection), big-endian length
        data, first = bytearray(), None
        while True:
            hdr = self.recvn(8)
            data += self.recvn(struct.unpack('>H', hdr[2:4])[0] - 8)
            first = first or hdr[:2]
            if hdr[1] & 1:
                return first[0], first[1], bytes(data)

    def send(self, payload):
        size, packets = 4096 - 8, []
        for k, i in enumerate(range(0, max(len(payload), 1), size)):
            chunk = payload[i:i + size]
            last = int(i + size >= len(payload))
            packets.append(struct.pack('>BBHHBB', 4, last, len(chunk) + 8, self.spid, (k + 1) & 255, 0) + chunk)
        self.request.sendall(b''.join(packets))

    def handle(self):
        try:
            while True:
                typ, status, data = self.read_msg()
                if typ == 0x12:
                    self.send(prelogin_reply())
                elif typ == 0x10:
                    if not self.login(data):
                        return
                elif typ == 0x06:  # attention: nothing runs in the background, just acknowledge
                    self.send(struct.pack('<BHHQ', 0xFD, 0x20, 0, 0))
                elif typ in (0x01, 0x03, 0x0E):
                    self.serve(typ, status, data)
                else:
                    return
        except OSError:
            pass
        finally:
            self.close_db()

    def login(self, data):
        o, n = struct.unpack_from('<HH', data, 68)  # database name (offset, length) in LOGIN7
        name, out = data[o:o + 2 * n].decode('utf-16-le') or 'master', Out()
        try:
            self.open_db(name)
        except SqlError:
            e = SqlError(4060, f'Cannot open database "{name}" requested by the login. The login failed.', 11)
            out.add(error_token(e, 2))
            out.done(0xFD, 2)
            self.send(out.render())
            return False
        self.login_db = self.db
        ack = b'\x01\x74\x00\x00\x04' + bvar(SERVER_NAME) + bytes([11, 0, 0, 0])
        out.add(envchange(1, bvar(self.db), bvar('master')) + envchange(7, b'\x05' + COLLATION, b'\x00') +
                envchange(4, bvar('4096'), bvar('4096')) + b'\xad' + struct.pack('<H', len(ack)) + ack)
        out.done(0xFD)
        self.send(out.render())
        return True

    def serve(self, typ, status, data):
        self.out, self.params, self.vartypes, self.dtvars = Out(), {}, {}, set()
        try:
            if status & 0x08:
                self.reset()
            n = struct.unpack_from('<I', data)[0] if len(data) >= 4 else 0
            pos = n if 4 <= n <= len(data) else 0  # skip ALL_HEADERS
            if typ == 0x01:
                self.run(data[pos:].decode('utf-16-le'), {})
            elif typ == 0x03:
                self.rpc(data, pos)
            else:
                self.tm(u16(data, pos))
        except SqlError as e:
            self.out.error(e, 0xFD)
        except Exception as e:  # a bug here must still reach the client as an error
            traceback.print_exc()
            self.out.error(SqlError(50000, f'stand-in internal error: {e!r}'), 0xFD)
        self.send(self.out.render())

    def open_db(self, name):
        canon, path = REGISTRY.find(name)
        if path is None:
            raise SqlError(911, f"Database '{name}' does not exist. Make sure that the name is entered correctly.")
        if self.tran:
            raise unsupported('Changing the database inside a transaction')
        conn = open_sqlite(path, canon)
        self.close_db()
        self.conn, self.db = conn, canon
        REGISTRY.use(canon, 1)

    def close_db(self):
        if self.conn:
            self.tran = 0
            self.conn.close()
            REGISTRY.use(self.db, -1)
            self.conn = None

    def reset(self):  # a pooled connection is reused: roll back, back to the login database
        self.rollback(quiet=True)
        self.nocount = False
        if self.db != self.login_db:
            self.open_db(self.login_db)

    def begin(self):
        if self.tran == 0:
            self.conn.execute('BEGIN IMMEDIATE')
            self.tran_id += 1
            self.out.add(envchange(8, b'\x08' + struct.pack('<Q', self.tran_id), b'\x00'))
        self.tran += 1

    def commit(self):
        if self.tran == 0:
            raise SqlError(3902, 'The COMMIT TRANSACTION request has no corresponding BEGIN TRANSACTION.')
        self.tran -= 1
        if self.tran == 0:
            self.conn.execute('COMMIT')
            self.out.add(envchange(9, b'\x00', b'\x08' + struct.pack('<Q', self.tran_id)))

    def rollback(self, quiet=False):
        if self.tran:
            self.tran = 0
            self.conn.execute('ROLLBACK')
            quiet or self.out.add(envchange(10, b'\x00', b'\x08' + struct.pack('<Q', self.tran_id)))

    def tm(self, request):  # transaction manager: 5 begin, 7 commit, 8 rollback
        if request not in (5, 7, 8):
            raise unsupported('Transaction manager request %d' % request)
        {5: self.begin, 7: self.commit, 8: self.rollback}[request]()
        self.out.done(0xFD)

    def rpc(self, data, pos):
        while pos < len(data):
            n = u16(data, pos)
            if n == 0xFFFF:
                pid = u16(data, pos + 2)
                name, pos = 'sp_executesql' if pid == 10 else 'procedure id %d' % pid, pos + 6
            else:
                name, pos = data[pos + 2:pos + 2 + 2 * n].decode('utf-16-le'), pos + 4 + 2 * n
            params = []
            while pos < len(data) and data[pos] not in (0x80, 0xFF):  # batch separators
                p, pos = read_param(data, pos)
                params.append(p)
            ok, pos = self.call_proc(name, params), pos + 1
            ok and self.out.add(b'\x79\0\0\0\0')  # RETURNSTATUS 0
            self.out.done(0xFE, 0 if ok else 2)

    def call_proc(self, name, params):
        proc = re.sub(r'[\[\]"]', '', name).split('.')[-1].lower()
        if proc == 'sp_reset_connection':
            self.reset()
            return True
        if proc == 'sp_executesql':  # @stmt, @params declaration, then the parameters
            if not params or not isinstance(params[0][1], str):
                raise SqlError(214, "Procedure expects parameter '@statement' of type 'ntext/nchar/nvarchar'.")
            decl = params[1][1] if len(params) > 1 and isinstance(params[1][1], str) else ''
            args = {pkey(n): v for n, v, _ in params[2:] if v is not NOT_SENT}
            missing = [d for d in re.findall(r'@([\w#$@]+)', decl) if pkey(d) not in args]
            if missing:
                self.out.error(SqlError(8178, f"The parameterized query '({decl[:60]}' expects the parameter "
                                              f"'@{missing[0]}', which was not supplied."), 0xFF)
                return False
            self.dtvars = {pkey(n) for n, v, dt in params[2:] if dt}
            return self.run(params[0][1], args, 0xFF)
        if proc not in PROCS:
            self.out.error(SqlError(2812, f"Could not find stored procedure '{name}'."), 0xFF)
            return False
        try:
            PROCS[proc](self, {pkey(n)[2:]: v for n, v, _ in params if v is not NOT_SENT})
            return True
        except SqlError as e:
            self.out.error(e, 0xFF)
            return False

    # ---- running T-SQL
    def run(self, text, params, tok=0xFD):
        """Runs a T-SQL batch, results to self.out; an error skips the rest of it and returns False."""
        self.params, self.tok = dict(params), tok
        try:
            for item in parse_items(split_statements(tokenize(text))):
                if item[0] == 'sql':
                    self.exec_stmt(list(item[1]))
                elif self.scalar(nest(item[1]), 'case when {} then 1 else 0 end'):
                    self.exec_stmt(list(item[2][1]))
            return True
        except SqlError as e:
            self.out.error(e, tok)
        except sqlite3.Error as e:
            self.out.error(map_sqlite_error(e), tok)
        return False

    def prepare(self, nodes):
        """Per statement: the declared column types of the tables it names; the database list if it reads it."""
        self.assign, self.aliases, self.bigcols, self.coltypes, self.strcols = [], set(), set(), {}, set()
        words = {t.low for t in flatten(nodes) if is_name(t)}
        if words & {'sysdatabases', 'databases'}:
            others = [n for n in REGISTRY.names() if n.lower() != 'master']
            self.conn.execute('delete from temp.sysdatabases')
            self.conn.executemany('insert into temp.sysdatabases values (?, ?)',
                                  [('master', 1)] + [(n, 5 + i) for i, n in enumerate(others)])
        tables = {r[0].lower(): r[0] for r in self.conn.execute(
            "select name from sqlite_master where type in ('table', 'view') union all select name from sqlite_temp_master")}
        for w in sorted(words & tables.keys()):
            for r in self.conn.execute('pragma table_info("%s")' % tables[w].replace('"', '""')):
                self.coltypes.setdefault(r[1].lower(), r[2])

    def scalar(self, nodes, fmt='{}'):
        self.prepare(nodes)
        row = self.conn.execute('select ' + fmt.format(' '.join(self.rw(nodes))), self.params).fetchone()
        return row[0] if row else None

    def setvar(self, key, v):
        t = self.vartypes.get(key)
        if v is not None and t:
            v = f_toint(v) if t in INT_SIZES or t == 'bit' else f_dt(v, t == 'date') if t in DT_TYPES else \
                f_tonum(v) if t in ('decimal', 'numeric', 'money', 'float', 'real') else v
        self.params[key] = v

    def exec_stmt(self, s):
        f, s2, tok = s[0].low, s[1].low if len(s) > 1 else '', self.tok
        if f == 'use':
            old = self.db
            self.open_db(s[1].v)
            self.out.add(envchange(1, bvar(self.db), bvar(old)))
            return self.out.done(tok)
        if f == 'set':  # SET @x = expr; SET NOCOUNT; other SET options are ignored
            if len(s) > 3 and s[1].kind == 'var' and is_op(s[2], '='):
                self.setvar(self.var(s[1])[1:], self.scalar(nest(s[3:])))
            elif s2 == 'nocount':
                self.nocount = is_w(at(s, 2), 'on')
            return
        if f == 'declare':
            return self.declare(nest(s[1:]))
        if f in ('begin', 'commit', 'rollback'):
            getattr(self, f)()
            return self.out.done(tok)
        if f in ('create', 'drop') and s2 == 'database' and len(s) > 2:
            (REGISTRY.create if f == 'create' else REGISTRY.drop)(s[2].v)
            return self.out.done(tok)
        nodes, cmd, count = nest(s), 0, True
        self.prepare(nodes)
        if f == 'create' and s2 == 'table':
            sqls = self.create_table(nodes)
        elif f == 'alter' and s2 == 'table':
            sqls = self.alter_table(nodes)
        elif f == 'truncate' and s2 == 'table':
            sqls, count, cmd = ['delete from ' + ' '.join(self.rw(nodes[2:]))], False, 0xC4
        elif f in ('create', 'drop'):  # index, view, table: clustered/nonclustered dropped, the rest as it is
            sqls = [' '.join(self.rw([n for n in nodes if not is_w(n, 'clustered', 'nonclustered')]))]
        elif f in DML or f == 'with':
            nodes[1:1] = [W('into')] if f == 'insert' and s2 != 'into' else [W('from')] if f == 'delete' and s2 != 'from' else []
            sqls = [' '.join(self.rw(nodes, top=True))]
            verb = next((n.low for n in nodes if is_w(n, *DML)), 'select')
            cmd = {'insert': 0xC3, 'update': 0xC5, 'delete': 0xC4, 'select': 0xC1}[verb]
        elif f in ('exec', 'execute'):
            raise unsupported('EXEC inside a batch (procedures are called through RPC)')
        else:
            raise SqlError(156 if f in STMT_START else 102, f"Incorrect syntax near '{s[0].v}'.")
        for sql in sqls:
            cur = self.conn.execute(sql, self.params)
            if cur.description is not None:
                rows = cur.fetchall()
                if self.assign:  # SELECT @x = ...: the last row's values
                    for k, v in zip(self.assign, rows[-1] if rows else []):
                        self.setvar(k, v)
                else:
                    self.send_rows(cur.description, rows)
            elif cmd:
                self.out.done(tok, 0 if self.nocount or not count else 0x10, cmd, max(cur.rowcount, 0))
        if not cmd:
            self.out.done(tok)

    def declare(self, nodes):
        for it in split_commas(nodes):
            t = at(it, 1 + is_w(at(it, 1), 'as'))
            if not it or not isinstance(it[0], T) or it[0].kind != 'var' or not is_word(t):
                raise SqlError(102, "Incorrect syntax near 'DECLARE'.")
            k, t = pkey(it[0].v), t.low
            if t in ('table', 'cursor'):
                raise unsupported(f'DECLARE ... {t.upper()}')
            self.vartypes[k], self.params[k] = t, None
            eq = next((i for i, n in enumerate(it) if is_op(n, '=')), None)
            eq and self.setvar(k, self.scalar(it[eq + 1:]))

    def send_rows(self, desc, rows):
        """COLMETADATA + ROWs: the declared type of a same-named column if the values fit it, else inferred."""
        cols = []
        for i, d in enumerate(desc):
            name, vals = d[0], [r[i] for r in rows]
            if name.lower() == 'last_insert_rowid()':  # @@IDENTITY / SCOPE_IDENTITY() are numeric(38,0)
                k, name = ('dec', 38, 0), ''
            else:
                k = ('int', 8) if name.lower() in self.bigcols else ('str',) if name.lower() in self.strcols else decl_kind(self.coltypes.get(name.lower()))
                k = k if k and fits(k, vals) else infer(vals)
                name = name if name.lower() in self.aliases or IDENT_RE.fullmatch(name) else ''
            plp = k[0] == 'str' and any(v is not None and len(str(v).encode('utf-16-le')) > 8000 for v in vals)
            cols.append((name, k, plp))
        meta = b''.join(struct.pack('<IH', 0, 1) + typeinfo(k, plp) + bvar(n) for n, k, plp in cols)  # nullable columns
        self.out.add(b'\x81' + struct.pack('<H', len(cols)) + meta)
        self.out.add(b''.join(b'\xd1' + b''.join(encode(k, plp, v) for (_, k, plp), v in zip(cols, r)) for r in rows))
        self.out.done(self.tok, 0 if self.nocount else 0x10, 0xC1, len(rows))

    # ---- rewriting T-SQL into SQLite
    def rw(self, nodes, top=False):
        nodes, out, i, chain = self.fix_select(list(nodes), top), [], 0, False
        while i < len(nodes):
            n, nx = nodes[i], at(nodes, i + 1)
            i += 1
            if isinstance(n, Group):
                out.append('(' + ' '.join(self.rw(n)) + ')')
                continue
            if is_name(n) and is_op(nx, '.') and n.low in ('dbo', 'master'):  # dbo.x, master..x, master.dbo.x
                i += 1 + (n.low == 'master' and is_op(at(nodes, i + 1), '.'))
                continue
            if is_name(n) and is_op(nx, '.') and n.low in ('sys', 'information_schema'):  # temp views sys_objects, ...
                cat = n.low + '_' + (at(nodes, i + 1).low if is_name(at(nodes, i + 1)) else '')
                if cat not in CATALOG_NAMES:
                    raise SqlError(208, f"Invalid object name '{n.v}.{render(at(nodes, i + 1))}'.")
                out.append(cat)
                i += 2
                continue
            if n.kind == 'word':
                if n.low.startswith('#'):
                    raise unsupported('A temporary table (#name)')
                if n.low == 'like' and isinstance(nx, T) and nx.kind == 'str' and '[' in nx.v:
                    raise unsupported('A [...] pattern in LIKE')
                if n.low == 'as' and is_name(nx):
                    self.aliases.add(nx.low)
                if isinstance(nx, Group):
                    if n.low in ('convert', 'cast') and is_w(at(nodes, i + 1), 'as') and is_name(at(nodes, i + 2)):
                        t = nx[0] if n.low == 'convert' else next((nx[k + 1] for k in range(len(nx) - 1) if is_w(nx[k], 'as')), None)
                        is_name(t) and t.low in CHAR_TYPES and self.strcols.add(nodes[i + 2].low)  # text, whatever column it is named after
                    if n.low in ('row_number', 'rank', 'dense_rank') and is_w(at(nodes, i + 1), 'over'):
                        alias = nodes[i + 4] if is_w(at(nodes, i + 3), 'as') else at(nodes, i + 3)
                        is_name(alias) and self.bigcols.add(alias.low)
                    out.append(self.call(n, nx))
                    i += 1
                    continue
            if n.kind == 'var':
                out.append(self.var(n))
            elif is_op(n, '+') and (chain or self.is_concat(nodes, i - 1)):
                chain = True
                out.append('||')
            else:
                chain = chain and not (n.kind == 'op' and n.v not in '.+' or is_w(n, *RESET_WORDS))
                out.append(render(n))
        return out

    def fix_select(self, nodes, top):
        """OFFSET/FETCH and TOP -> LIMIT, 'alias = expr' -> 'expr as alias', 'SELECT @x = expr' noted."""
        for i, n in enumerate(nodes):
            if is_w(n, 'offset') and is_w(at(nodes, i + 2), 'rows', 'row'):
                j, m = i + 3, T('num', '-1')
                if is_w(at(nodes, j), 'fetch'):
                    if not (is_w(at(nodes, j + 1), 'next', 'first') and is_w(at(nodes, j + 3), 'rows', 'row')
                            and is_w(at(nodes, j + 4), 'only')):
                        raise SqlError(102, "Incorrect syntax near 'FETCH'.")
                    m, j = nodes[j + 2], j + 5
                nodes[i:j] = [W('limit'), m, W('offset'), nodes[i + 1]]
                break
        for s in reversed([i for i, n in enumerate(nodes) if is_w(n, 'select')]):
            j, limit = s + 1 + is_w(at(nodes, s + 1), 'distinct', 'all'), None
            if is_w(at(nodes, j), 'top'):
                limit = nodes[j + 1]
                del nodes[j:j + 2]
                if is_w(at(nodes, j), 'percent', 'with'):
                    raise unsupported('TOP ... PERCENT / WITH TIES')
            e = j
            while e < len(nodes) and not is_w(nodes[e], *LIST_END):
                e += 1
            if is_w(at(nodes, e), 'into'):
                raise unsupported('SELECT ... INTO')
            items, new = split_commas(nodes[j:e]), []
            for it in items:
                if len(it) > 2 and is_op(it[1], '=') and isinstance(it[0], T) and it[0].kind == 'var':
                    if not top:
                        raise unsupported('A variable assignment inside a subquery')
                    self.assign.append(self.var(it[0])[1:])
                    it = it[2:]
                elif len(it) > 2 and is_op(it[1], '=') and is_name(it[0]):
                    it = it[2:] + [W('as'), it[0]]
                new += ([T('op', ',')] if new else []) + it
            if self.assign and len(self.assign) != len(items):
                raise SqlError(141, 'A SELECT statement that assigns a value to a variable must not be combined '
                                    'with data-retrieval operations.')
            nodes[j:e] = new
            if limit is not None:
                if any(is_w(x, 'limit') for x in nodes):
                    raise SqlError(10741, 'A TOP can not be used in the same query or sub-query as a OFFSET.')
                e2 = next((k for k in range(s + 1, len(nodes)) if is_w(nodes[k], 'union', 'except', 'intersect')), len(nodes))
                if e2 == len(nodes) and not any(is_w(x, 'union', 'except', 'intersect') for x in nodes[:s]):
                    nodes += [W('limit'), limit]
                else:  # one member of a UNION: its own sub-select
                    nodes[s:e2] = [W('select'), T('op', '*'), W('from'), Group(nodes[s:e2] + [W('limit'), limit])]
        return nodes

    def var(self, n):
        if n.low in ('@@identity', '@@version', '@@trancount'):
            return {'@@identity': 'last_insert_rowid()', '@@version': lit(VERSION_TEXT), '@@trancount': str(self.tran)}[n.low]
        if n.low.startswith('@@'):
            raise unsupported(n.v)
        if pkey(n.v) not in self.params:
            raise SqlError(137, f'Must declare the scalar variable "{n.v}".')
        return ':' + pkey(n.v)

    def call(self, n, g):
        f, args = n.low, split_commas(list(g))
        A = lambda j: ' '.join(self.rw(args[j]))
        if f in ARITY and len(args) not in ARITY[f]:
            raise SqlError(174, f'The {f} function requires {ARITY[f][0]} argument(s).')
        if f in ('datediff', 'dateadd'):
            u = UNITS.get(args[0][0].low) if len(args[0]) == 1 and is_name(args[0][0]) else None
            if u is None:
                raise SqlError(155, f"'{' '.join(map(render, args[0]))}' is not a recognized {f} option.")
            return f"_{f}('{u}', {A(1)}, {A(2)})"
        if f == 'cast':
            k = next((k for k, x in enumerate(g) if is_w(x, 'as')), None)
            if k is None:
                raise SqlError(102, "Incorrect syntax near 'CAST'.")
            return self.convert(g[k + 1:], g[:k], None)
        if f == 'convert':
            return self.convert(args[0], args[1], args[2] if len(args) > 2 else None)
        if f == 'serverproperty':
            prop = args[0][0].low if isinstance(args[0][0], T) and args[0][0].kind == 'str' else None
            if prop not in PROPS:
                raise unsupported(f'SERVERPROPERTY({render(args[0][0])})')
            return lit(PROPS[prop])
        simple = {'isnull': 'ifnull({0}, {1})', 'len': 'length(rtrim({0}))', 'charindex': 'instr({1}, {0})',
                  'getdate': NOW_SQL, 'scope_identity': 'last_insert_rowid()', 'newid': '_newid()', 'db_name': lit(self.db),
                  'year': "_datepart('year', {0})", 'month': "_datepart('month', {0})", 'day': "_datepart('day', {0})"}
        if f in simple:
            return simple[f].format(*[A(j) for j in range(len(args))])
        return render(n) + ' (' + ' '.join(self.rw(g)) + ')'

    def convert(self, tn, xn, sn):
        if not tn or not is_name(tn[0]):
            raise SqlError(102, "Incorrect syntax near 'CONVERT'.")
        t, targ, x = tn[0].low, at(tn, 1) if isinstance(at(tn, 1), Group) else None, ' '.join(self.rw(xn))
        if t in DT_TYPES:
            return f'_dt({x}, {int(t == "date")})'
        if t in CHAR_TYPES:  # a datetime without a style gets style 0, as on the real server
            n = targ[0].v if targ and targ[0].kind == 'num' else ('NULL' if targ else '30')
            style = ' '.join(self.rw(sn)) if sn else ('0' if self.kind_of(right_unit(xn, -1)) == 'dt' else 'NULL')
            return f'_fmt({x}, {style}, {n})'
        if t in INT_SIZES:
            return f'_toint({x})'
        if t in ('decimal', 'numeric', 'money', 'float', 'real'):
            a = split_commas(list(targ or []))
            scale = a[1][0].v if len(a) > 1 else '4' if t == 'money' else '0'
            return f'_tonum({x})' if t in ('float', 'real') else f'round(_tonum({x}), {scale})'
        raise unsupported(f'Conversion to {t}')

    def is_concat(self, nodes, i):  # string + string, or string + something not numeric
        kinds = (self.kind_of(left_unit(nodes, i)), self.kind_of(right_unit(nodes, i)))
        return 'str' in kinds and 'num' not in kinds

    def kind_of(self, u):
        """The rough type of one operand ('str', 'num', 'dt' or None), to tell string '+' from numeric '+'."""
        n = u[0] if u else None
        if isinstance(n, Group):
            return 'str' if any(isinstance(x, T) and x.kind == 'str' for x in n) else self.kind_of(right_unit(n, -1))
        if not isinstance(n, T) or n.kind in ('str', 'num'):
            return n and {'str': 'str', 'num': 'num'}.get(n.kind)
        if n.kind == 'var':
            v = self.params.get(pkey(n.v))
            if pkey(n.v) in self.dtvars:
                return 'dt'
            return 'str' if isinstance(v, str) else 'num' if isinstance(v, (int, float)) else None
        if len(u) == 2 and isinstance(u[1], Group):
            g = list(u[1])
            if n.low in ('convert', 'cast'):
                k = next((k for k, x in enumerate(g) if is_w(x, 'as')), -1) + 1 if n.low == 'cast' else 0
                t = g[k].low if is_name(at(g, k)) else ''
                return 'str' if t in CHAR_TYPES else 'dt' if t in DT_TYPES else 'num' if t else None
            if n.low in ('isnull', 'coalesce'):
                return next((k for k in (self.kind_of(right_unit(a, -1)) for a in split_commas(g)) if k), None)
            return 'str' if n.low in TEXT_FUNCS else 'num' if n.low in NUM_FUNCS else \
                'dt' if n.low in ('getdate', 'dateadd') else None
        k = decl_kind(self.coltypes.get(u[-1].low)) if is_name(n) else None
        return k and {'str': 'str', 'dt': 'dt', 'bin': None}.get(k[0], 'num')

    # ---- DDL
    def table_name(self, nodes, k):
        """The (dbo.-qualified) table name at nodes[k] -> (name node, next index)."""
        while is_name(at(nodes, k)) and nodes[k].low in ('dbo', 'master') and is_op(at(nodes, k + 1), '.'):
            k += 2 + is_op(at(nodes, k + 2), '.')
        if not is_name(at(nodes, k)) or nodes[k].v.startswith('#') or is_op(at(nodes, k + 1), '.'):
            raise unsupported('This table name (temporary or in another database)')
        return nodes[k], k + 1

    def create_table(self, nodes):
        name, k = self.table_name(nodes, 2)
        if not isinstance(at(nodes, k), Group) or not all(is_w(x, 'on', 'textimage_on', 'with', 'primary') or isinstance(x, Group)
                                                          or x.kind == 'id' for x in nodes[k + 1:]):
            raise SqlError(102, f"Incorrect syntax near '{name.v}'.")  # after the columns only ON [x] / WITH (...)
        items = split_commas(list(nodes[k]))
        idcols = [it[0].low for it in items if any(is_w(x, 'identity') for x in it)]
        cols, seed, dts = [], None, []
        for it in items:
            if is_w(it[0], 'constraint', 'primary', 'unique', 'foreign', 'check'):
                it = [x for x in it if not is_w(x, 'clustered', 'nonclustered')]
                w = next((k for k in range(2, len(it)) if is_w(it[k], 'with', 'on') and not is_w(it[k - 1], 'on')
                          and not is_w(at(it, k + 1), 'delete', 'update')), len(it))  # WITH (...) / ON [PRIMARY]
                it, p = it[:w], next((k for k, x in enumerate(it[:w]) if is_w(x, 'primary')), None)
                if idcols and p is not None:  # the identity column is the key; another key becomes UNIQUE
                    if [x.low for x in flatten(it[p + 2:p + 3]) if is_name(x) and not is_w(x, 'asc', 'desc')] == idcols[:1]:
                        continue
                    it = it[:p] + [W('unique')] + it[p + 2:]
                cols.append(' '.join(self.rw(it)))
            else:
                c, sd = self.column_def(it, bool(idcols))
                cols.append(c)
                seed = sd if sd is not None else seed
                dts += [it[0]] if is_dt(at(it, 1)) else []
        return [f'create table {render(name)} ({", ".join(cols)})'] + \
            ([f'insert into sqlite_sequence (name, seq) values ({lit(name.v)}, {seed - 1})'] if seed not in (None, 1) else []) + \
            [t for c in dts for t in dt_triggers(render(name), name.v, render(c), c.v)]

    def column_def(self, it, table_has_identity):
        """One column: T-SQL type kept as declared (max -> text), identity -> INTEGER PRIMARY KEY AUTOINCREMENT."""
        if not is_name(it[0]) or not is_name(at(it, 1)) or is_w(it[1], 'as'):
            raise unsupported('This column definition (computed column?)')
        t, args = it[1].low, at(it, 2) if isinstance(at(it, 2), Group) else None
        if args and len(args) == 1 and is_w(args[0], 'max') or t == 'ntext':
            decl = 'text' if t in CHAR_TYPES or t == 'ntext' else t
        else:
            decl = t + ('(' + ','.join(x.v for x in args if not is_op(x, ',')) + ')' if args else '')
            decl = 'real ' + decl if t in ('decimal', 'numeric', 'money', 'smallmoney') else decl  # whole values stay non-integer: 5/2 is 2.5
        text, keep, identity, rest, j = t in CHAR_TYPES | {'text', 'ntext', 'sysname'}, [], None, it[2 + bool(args):], 0
        while j < len(rest):
            x = rest[j]
            if is_w(x, 'identity'):
                a = [y.v for y in rest[j + 1] if y.kind == 'num'] if isinstance(at(rest, j + 1), Group) else []
                if len(a) == 2 and a[1] != '1':
                    raise unsupported('An identity increment other than 1')
                identity, j = int(a[0]) if a else 1, j + isinstance(at(rest, j + 1), Group)
            elif is_w(x, 'collate'):  # a case- or accent-sensitive collation compares binary
                j += 1
                text = text and not re.search(r'_cs|_bin', at(rest, j).low if at(rest, j) else '')
            elif is_w(x, 'default'):
                u = rest[j + 1:j + 3] if is_op(at(rest, j + 1), '-', '+') else right_unit(rest, j)
                keep += [x, u[0] if len(u) == 1 and isinstance(u[0], Group) else Group(u)]
                j += len(u)
            elif is_w(x, 'primary') and is_w(at(rest, j + 1), 'key'):
                keep += [] if identity else [W('unique')] if table_has_identity else [x, rest[j + 1]]
                j += 1
            elif not is_w(x, 'clustered', 'nonclustered', 'rowguidcol'):
                keep.append(x)
            j += 1
        if identity is not None:
            decl, text = 'INTEGER PRIMARY KEY AUTOINCREMENT', False
        return f'{render(it[0])} {decl}{" collate TSQL" if text else ""} {" ".join(self.rw(keep))}'.rstrip(), identity

    def alter_table(self, nodes):
        name, k = self.table_name(nodes, 2)
        rest = nodes[k + 1 + is_w(at(nodes, k + 1), 'column'):]
        if is_w(at(nodes, k), 'add') and rest and not is_w(rest[0], 'constraint', 'primary', 'unique', 'foreign', 'check'):
            return [t for it in split_commas(rest) for t in [f'alter table {render(name)} add column {self.column_def(it, False)[0]}']
                    + (dt_triggers(render(name), name.v, render(it[0]), it[0].v) if is_dt(at(it, 1)) else [])]
        if is_w(at(nodes, k), 'drop') and is_w(at(nodes, k + 1), 'column'):
            return [' '.join(self.rw(nodes))]
        if is_w(at(nodes, k), 'alter') and is_w(at(nodes, k + 1), 'column') and len(rest) > 1:
            return self.alter_column(name, rest)
        raise unsupported('ALTER TABLE ... ' + ' '.join(render(x) for x in nodes[k:k + 2]).upper())

    def alter_column(self, name, it):
        """ALTER COLUMN c type: SQLite keeps a column's type, so the table is rebuilt with the values converted."""
        row = self.conn.execute("select name, sql from sqlite_master where type = 'table' and name = ? collate nocase", (name.v,)).fetchone()
        if row is None:
            raise SqlError(4902, f'Cannot find the object "{name.v}" because it does not exist or you do not have permissions.')
        if 'autoincrement' in row[1].lower() or self.conn.execute("select 1 from sqlite_master where type = 'index' and "
                                                                  "tbl_name = ? and sql is not null", (row[0],)).fetchone():
            raise unsupported('ALTER COLUMN on a table with an identity column or an index')
        items = split_commas(list(nest(tokenize(row[1]))[-1]))
        i = next((i for i, c in enumerate(items) if is_name(c[0]) and c[0].low == it[0].low), None)
        if i is None:
            raise SqlError(4924, f"ALTER TABLE ALTER COLUMN failed because column '{it[0].v}' does not exist in table '{name.v}'.")
        q = lambda n: '"' + n.replace('"', '""') + '"'
        cols = [c[0].v for c in items if is_name(c[0]) and not is_w(c[0], 'constraint', 'primary', 'unique', 'foreign', 'check')]
        typ = it[1:2 + isinstance(at(it, 2), Group)]
        sel = ', '.join(self.convert(typ, [T('id', c)], None) if c.lower() == it[0].low else q(c) for c in cols)
        defs = [self.column_def(it, False)[0] if j == i else ' '.join(map(render, c)) for j, c in enumerate(items)]
        tmp = q(row[0] + '__alter')
        return [f'create table {tmp} ({", ".join(defs)})', f'insert into {tmp} ({", ".join(map(q, cols))}) select {sel} from {q(row[0])}',
                f'drop table {q(row[0])}', f'alter table {tmp} rename to {q(row[0])}']

LIST_END = ('from', 'where', 'group', 'having', 'order', 'union', 'except', 'intersect', 'into', 'option', 'for')
RESET_WORDS = {'and', 'or', 'as', 'when', 'then', 'else', 'end', 'from', 'where', 'on', 'like', 'in', 'is', 'not',
               'between', 'order', 'by', 'group', 'having', 'select', 'set', 'values', 'case'}
TEXT_FUNCS = {'rtrim', 'ltrim', 'trim', 'substring', 'replace', 'upper', 'lower', 'newid', 'db_name'}
NUM_FUNCS = {'count', 'len', 'datediff', 'charindex', 'abs', 'round', 'year', 'month', 'day', 'scope_identity', 'row_number'}
ARITY = {'isnull': (2,), 'len': (1,), 'charindex': (2,), 'datediff': (3,), 'dateadd': (3,), 'year': (1,), 'month': (1,),
         'day': (1,), 'convert': (2, 3), 'getdate': (0,), 'newid': (0,), 'scope_identity': (0,), 'serverproperty': (1,),
         'db_name': (0,)}

def is_dt(n):  # a column type datetime / [datetime]
    return is_name(n) and n.low.strip('[]') in ('datetime', 'smalldatetime')

def dt_triggers(table, tname, col, cname):
    """A datetime column keeps what is written into it as a datetime ('2024-03-01' -> '2024-03-01 00:00:00.000')."""
    trig = lambda kind: '[' + f'{tname}_{cname}_dt{kind}'.strip('[]').replace(']', ']]') + ']'
    body = f'when new.{col} is not null begin update {table} set {col} = _dt(new.{col}, 0) where rowid = new.rowid; end'
    return [f'create trigger {trig("i")} after insert on {table} {body}', f'create trigger {trig("u")} after update of {col} on {table} {body}']

def left_unit(nodes, i):  # the operand left of nodes[i]: a name (a.b), a call f(...), a literal or (...)
    j = i - 1
    if j < 0:
        return []
    if isinstance(nodes[j], Group) and is_word(at(nodes, j - 1)) and nodes[j - 1].low not in RESET_WORDS:
        return nodes[j - 1:j + 1]
    k = j
    while k >= 2 and is_op(nodes[k - 1], '.') and is_name(nodes[k - 2]):
        k -= 2
    return nodes[k:j + 1]

def right_unit(nodes, i):  # the operand right of nodes[i]
    j = i + 1
    if j >= len(nodes):
        return []
    if is_word(nodes[j]) and isinstance(at(nodes, j + 1), Group):
        return nodes[j:j + 2]
    k = j
    while is_op(at(nodes, k + 1), '.') and is_name(at(nodes, k + 2)):
        k += 2
    return nodes[j:k + 1]

# ---------------------------------------------------------------- the accounting database's procedures
BUSINESS_FILTERS = [('begindate', "date(b.Date_) >= date(:begindate)"), ('enddate', "date(b.Date_) <= date(:enddate)"),
                    ('stypesonid', "b.STypeID_ like :stypesonid || '%'"), ('btypesonid', "b.BTypeID_ like :btypesonid || '%'"),
                    ('etypesonid', "b.ETypeID_ like :etypesonid || '%'"), ('ktypesonid', "b.KTypeID_ like :ktypesonid || '%'"),
                    ('dtypesonid', "b.DTypeID_ like :dtypesonid || '%'"), ('billcode', "b.Number like '%' || :billcode || '%'"),
                    ('billtype', "b.VchType = :billtype"), ('comment', "b.Summary like '%' || :comment || '%'"),
                    ('ptypeid', "exists (select 1 from {src}.BillDetail d where d.Vchcode = b.Vchcode and d.PTypeID_ like :ptypeid || '%')")]

def v_getbusiness2(s, a):
    """Bill search: fills the work table @tablename with the posted bill headers of database @DbName (this one when
    empty) that match the filters given (dates, store, customer, employee, warehouse, department, goods, number,
    bill type, summary); @UserID and @zt do not narrow it."""
    table = a.get('tablename') or ''
    if not s.conn.execute("select 1 from sqlite_master where type = 'table' and name = ? collate nocase", (table,)).fetchone():
        raise SqlError(208, f"Invalid object name '{table}'.")
    src, db = 'main', a.get('dbname') or s.db
    if db.lower() != s.db.lower():
        path = REGISTRY.find(db)[1]
        if not path:
            raise SqlError(911, f"Database '{db}' does not exist. Make sure that the name is entered correctly.")
        s.conn.execute('attach database ? as src', (path,))
        src = 'src'
    given = {k: str(a[k]) for k, _ in BUSINESS_FILTERS if a.get(k) not in (None, '')}
    where = ''.join(' and ' + w.format(src=src) for k, w in BUSINESS_FILTERS if k in given)
    try:
        s.conn.execute(f"""insert into "{table.replace('"', '""')}" (BillNumberID, BillDate, BillCode, BillTypeID, BillType,
            BTypeCode, BTypeName, ETypeCode, ETypeName, KTypeCode, KTypeName, STypeCode, STypeName, DTypeCode, DTypeName,
            UserName, Summary, Total)
            select b.Vchcode, b.Date_, b.Number, b.VchType, t.VchName, bt.UserCode, bt.FullName, e.UserCode, e.FullName,
            k.UserCode, k.FullName, st.UserCode, st.FullName, d.UserCode, d.FullName, u.FullName, b.Summary, b.Total
            from {src}.BillIndex b left join {src}.VchTypes t on t.VchType = b.VchType left join {src}.BType bt on bt.BTypeID_ = b.BTypeID_
            left join {src}.EType e on e.ETypeID_ = b.ETypeID_ left join {src}.KType k on k.KTypeID_ = b.KTypeID_
            left join {src}.SType st on st.STypeID_ = b.STypeID_ left join {src}.DType d on d.DTypeID_ = b.DTypeID_
            left join {src}.EType u on u.ETypeID_ = b.InputNo where b.Draft = 0{where}""", given)
    except sqlite3.Error as e:
        raise map_sqlite_error(e)
    finally:
        src == 'src' and s.conn.execute('detach database src')

PROCS['v_getbusiness2'] = v_getbusiness2

class Server(socketserver.ThreadingTCPServer):
    daemon_threads = allow_reuse_address = True

def main():
    global REGISTRY
    ap = argparse.ArgumentParser(description='A stand-in for SQL Server over SQLite (see the file header).')
    ap.add_argument('--port', type=int, default=0)
    ap.add_argument('--data', required=True)
    a = ap.parse_args()
    os.makedirs(a.data, exist_ok=True)
    REGISTRY = Registry(a.data)
    REGISTRY.find('master')[1] or open(os.path.join(a.data, 'master.sqlite'), 'ab').close()
    srv = Server(('127.0.0.1', a.port), Session)
    print('PORT', srv.server_address[1], flush=True)
    srv.serve_forever()

if __name__ == '__main__':
    main()
