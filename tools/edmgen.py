#!/usr/bin/env python3
"""Writes the EF4 model metadata of WriteSysEntities (WriteSysEntity/src/Model/WriteSysModel.csdl, .ssdl,
.msl) from the entity classes' attributes: EdmEntityType, EdmScalarProperty, EdmRelationshipNavigationProperty,
the [assembly: EdmRelationship] declarations and the context's CreateObjectSet calls. The store side is SQL
Server's (dbo, one table per entity set, named like the set). Run it after changing an entity class."""
import glob, os, re
ROOT = os.path.join(os.path.dirname(os.path.abspath(__file__)), '..', 'WriteSysEntity', 'src')
NS, CONTAINER = 'WriteSysUnDBModel', 'WriteSysEntities'
# CLR type: (CSDL type, SSDL type)
TYPES = {'int': ('Int32', 'int'), 'long': ('Int64', 'bigint'), 'short': ('Int16', 'smallint'), 'byte': ('Byte', 'tinyint'),
         'string': ('String', 'nvarchar(max)'), 'DateTime': ('DateTime', 'datetime'), 'bool': ('Boolean', 'bit'),
         'double': ('Double', 'float'), 'float': ('Single', 'real'), 'decimal': ('Decimal', 'decimal'),
         'byte[]': ('Binary', 'varbinary(max)'), 'Guid': ('Guid', 'uniqueidentifier')}
ALIAS = {'Int32': 'int', 'Int64': 'long', 'Int16': 'short', 'Byte': 'byte', 'String': 'string', 'Boolean': 'bool',
         'Double': 'double', 'Single': 'float', 'Decimal': 'decimal', 'Byte[]': 'byte[]'}
# Foreign keys not named like the principal's key (the rest share its name, ignoring case).
FK = {'FK_BlogAttention_Role': 'SrcRoleId', 'FK_BlogAttention_Role1': 'AttentionRoleId', 'FK_CHATMSG_CHAT': 'SenterId',
      'FK_CHATMSG_CHAT1': 'ReperId', 'FK_BLOGREPLY_BLOGREPLY': 'ReplyToReplytId', 'FK_StuSelfSection_SelfExer': 'StuSelfExerId',
      'FK_TheachExerCategory_TeachExer': 'TheachExerId', 'FK_QUESTION_RELATIONS_STUDENT': 'Stu_SysUserID',
      'FK_Exends_WordDict': 'WordDicId', 'FK_Weeklys_Teacher': 'WeeklyUserId'}
# Relationships whose rows go with the principal's row (OnDelete Cascade, ON DELETE CASCADE in the database): the
# deletes the client announces as taking the related rows with them (a teacher, a class, an exercise, a sentence
# pattern, a word), down to the students' essays and self-exercises and the rows under them.
CASCADE = {'FK_TEACHEXE_RELATIONS_TEACHER', 'FK_TeachExerClass_TeachExer', 'FK_TeachExerSection_TeachExer',
           'FK_TeachExerTheme_TeachExer', 'FK_TheachExerCategory_TeachExer', 'FK_EXERKEYW_RELATIONS_TEACHEXE',
           'FK_REFDOC_RELATIONS_TEACHEXE', 'FK_EXERFILE_RELATIONS_TEACHEXE', 'FK_STUDENT_RELATIONS_CLASSSET',
           'FK_TEACHCLA_RELATIONS_CLASSSET', 'FK_TeachExerClass_ClassSet', 'FK_PATTERNS_RELATIONS_SENTPATT', 'FK_Exends_WordDict',
           'FK_CourseType_Teacher', 'FK_WriteModel_WriteModel', 'FK_STUEXER_RELATIONS_TEACHEXE', 'FK_STUEXER_RELATIONS_STUDENT',
           'FK_QUESTION_RELATIONS_STUDENT', 'FK_SELFEXER_RELATIONS_STUDENT', 'FK_WORDMEM_RELATIONS_STUDENT',
           'FK_SELFEXER_RELATIONS_SELFEXER', 'FK_SelfExerCategory_SelfExer', 'FK_SelfExerTheme_SelfExer', 'FK_StuSelfSection_SelfExer',
           'FK_SelfExerContentHistory_SelfExerContent', 'FK_SelfExerContentSection_SelfExerContentSection',
           'FK_SENTCOMM_RELATIONS_STUEXER', 'FK_SentMarkUserCheck_StuExer', 'FK_StuExerAdvWordInfo_StuExer',
           'FK_StuExerCoorConjunction_StuExer', 'FK_StuExerFile_StuExer', 'FK_StuExerFirstEndSent_StuExer', 'FK_StuExerFirstPerson_StuExer',
           'FK_StuExerGraAnaly_StuExer', 'FK_StuExerNegativeWord_StuExer', 'FK_StuExerParagraphAnaly_StuExer',
           'FK_StuExerRelativePronoun_StuExer', 'FK_StuExerSection_StuExer', 'FK_StuExerSentInfo_StuExer', 'FK_StuExerSentPattern_StuExer',
           'FK_StuExerSent_StuExer', 'FK_StuExerSentIndex_StuExerSent', 'FK_StuExerTheProverb_StuExer', 'FK_StuExerThirdPerson_StuExer',
           'FK_StuExerWordCountStat_StuExer', 'FK_StuExerWordInfo_StuExer', 'FK_StuHistoryExer_StuExer',
           'FK_SentMarkUserCheckHistory_StuHistoryExer', 'FK_StuHisExerAdvWordInfo_StuHistoryExer',
           'FK_StuHisExerCoorConjunction_StuHistoryExer', 'FK_StuHisExerFirstEndSent_StuHistoryExer',
           'FK_StuHisExerFirstPerson_StuHistoryExer', 'FK_StuHisExerGraAnaly_StuHistoryExer', 'FK_StuHisExerNegativeWord_StuHistoryExer',
           'FK_StuHisExerParagraphAnaly_StuHistoryExer', 'FK_StuHisExerRelativePronoun_StuHistoryExer',
           'FK_StuHisExerSentInfo_StuHistoryExer', 'FK_StuHisExerSentPattern_StuHistoryExer', 'FK_StuHisExerTheProverb_StuHistoryExer',
           'FK_StuHisExerThirdPerson_StuHistoryExer', 'FK_StuHisExerWordCountStat_StuHistoryExer', 'FK_StuHisExerWordInfo_StuHistoryExer'}
MULT = {'One': '1', 'ZeroOrOne': '0..1', 'Many': '*'}
TYPE = r'(?:global::)?[\w.]+(?:<[\w.:]+>)?(?:\[\])?\??'

def clr(t):
    t = t.replace('global::', '').replace('System.', '')
    m = re.match(r'Nullable<(\w+)>$', t)
    t = m.group(1) if m else t.rstrip('?')
    return ALIAS.get(t, t)

entities, navs, rels = {}, [], []
for f in sorted(glob.glob(ROOT + '/**/*.cs', recursive=True)):
    t = re.sub(r'//[^\n]*', '', re.sub(r'/\*.*?\*/', '', open(f, encoding='utf-8-sig').read(), flags=re.S))
    cls = [(m.start(), m.group(1)) for m in re.finditer(r'\bclass\s+(\w+)', t)]
    owner = lambda p: [n for s, n in cls if s < p][-1]
    for m in re.finditer(r'EdmEntityType(?:Attribute)?\s*\([^)]*\bName\s*=\s*"(\w+)"[^)]*\)', t):
        entities.setdefault(m.group(1), [])
    for m in re.finditer(r'EdmScalarProperty(?:Attribute)?\s*\(([^)]*)\)\s*\]\s*(?:\[[^\]]*\]\s*)*public\s+(' + TYPE + r')\s+(\w+)', t):
        key = re.search(r'EntityKeyProperty\s*=\s*true', m.group(1)) is not None
        null = re.search(r'IsNullable\s*=\s*false', m.group(1)) is None
        entities.setdefault(owner(m.start()), []).append((m.group(3), clr(m.group(2)), key, null and not key))
    for m in re.finditer(r'EdmRelationshipNavigationProperty(?:Attribute)?\s*\(\s*"\w+"\s*,\s*"(\w+)"\s*,\s*"(\w+)"\s*\)\s*\]\s*(?:\[[^\]]*\]\s*)*public\s+' + TYPE + r'\s+(\w+)', t):
        navs.append((owner(m.start()), m.group(3), m.group(1), m.group(2)))
    for m in re.finditer(r'assembly\s*:\s*EdmRelationship(?:Attribute)?\s*\(([^\]]*)\)\s*\]', t):
        a = [x.strip().strip('"') for x in m.group(1).split(',')]
        ty = lambda x: re.sub(r'typeof\((?:[\w]+\.)*(\w+)\)', r'\1', x)
        rels.append((a[1], (a[2], a[3].split('.')[-1], ty(a[4])), (a[5], a[6].split('.')[-1], ty(a[7]))))
sets = re.findall(r'CreateObjectSet<(\w+)>\("(\w+)"\)', open(ROOT + '/WriteSysEntity.Context.cs', encoding='utf-8-sig').read())
set_of = {ty: s for ty, s in sets}
props = lambda e: {p[0]: p for p in entities[e]}
keys = lambda e: [p for p in entities[e] if p[2]]

def fk_of(name, principal, dependent):
    pk = keys(principal[2])[0][0]
    if principal[1] == 'One' and dependent[1] == 'ZeroOrOne': return pk, keys(dependent[2])[0][0]
    if name in FK: return pk, FK[name]
    if name.startswith('FK_StuHisExer'): return pk, 'StuHisExerId'
    return pk, [p for p in props(dependent[2]) if p.lower() == pk.lower()][0]

def identity(e):  # a single integer key is the table's identity column
    k = keys(e)
    return len(k) == 1 and k[0][1] in ('int', 'long', 'short')

csdl, ssdl, msl = [], [], []
csdl.append('<Schema Namespace="%s" Alias="Self" xmlns:annotation="http://schemas.microsoft.com/ado/2009/02/edm/annotation" '
            'xmlns="http://schemas.microsoft.com/ado/2008/09/edm">' % NS)
csdl.append('<EntityContainer Name="%s" annotation:LazyLoadingEnabled="true">' % CONTAINER)
ssdl.append('<Schema Namespace="%s.Store" Alias="Self" Provider="System.Data.SqlClient" ProviderManifestToken="2008" '
            'xmlns="http://schemas.microsoft.com/ado/2009/02/edm/ssdl">' % NS)
ssdl.append('<EntityContainer Name="%sStoreContainer">' % NS)
msl.append('<Mapping Space="C-S" xmlns="http://schemas.microsoft.com/ado/2008/09/mapping/cs">')
msl.append('<EntityContainerMapping StorageEntityContainer="%sStoreContainer" CdmEntityContainer="%s">' % (NS, CONTAINER))
for ty, s in sets:
    csdl.append('<EntitySet Name="%s" EntityType="Self.%s"/>' % (s, ty))
    ssdl.append('<EntitySet Name="%s" EntityType="Self.%s" Schema="dbo"/>' % (s, s))
    msl.append('<EntitySetMapping Name="%s" StoreEntitySet="%s" TypeName="%s.%s">' % (s, s, NS, ty))
    msl += ['<ScalarProperty Name="%s" ColumnName="%s"/>' % (p[0], p[0]) for p in entities[ty]]
    msl.append('</EntitySetMapping>')
for name, pr, de in rels:
    ends = ''.join('<End Role="%s" EntitySet="%s"/>' % (r[0], set_of[r[2]]) for r in (pr, de))
    csdl.append('<AssociationSet Name="%s" Association="Self.%s">%s</AssociationSet>' % (name, name, ends))
    ssdl.append('<AssociationSet Name="%s" Association="Self.%s">%s</AssociationSet>' % (name, name, ends))
csdl.append('</EntityContainer>')
ssdl.append('</EntityContainer>')
msl += ['</EntityContainerMapping>', '</Mapping>']
for ty, s in sets:
    ident = identity(ty)
    csdl.append('<EntityType Name="%s">' % ty)
    ssdl.append('<EntityType Name="%s">' % s)
    for x in (csdl, ssdl):
        x.append('<Key>%s</Key>' % ''.join('<PropertyRef Name="%s"/>' % k[0] for k in keys(ty)))
    for n, t, key, null in entities[ty]:
        gen = key and ident
        csdl.append('<Property Name="%s" Type="%s"%s%s/>' % (n, TYPES[t][0], '' if null else ' Nullable="false"',
                                                               ' annotation:StoreGeneratedPattern="Identity"' if gen else ''))
        st = 'nvarchar" MaxLength="64' if key and t == 'string' else TYPES[t][1]
        ssdl.append('<Property Name="%s" Type="%s"%s%s/>' % (n, st, '' if null else ' Nullable="false"',
                                                               ' StoreGeneratedPattern="Identity"' if gen else ''))
    for c, prop, rel, to in navs:
        if c == ty:
            frm = [e[0] for e in next(x for x in rels if x[0] == rel)[1:] if e[0] != to][0]
            csdl.append('<NavigationProperty Name="%s" Relationship="Self.%s" FromRole="%s" ToRole="%s"/>' % (prop, rel, frm, to))
    csdl.append('</EntityType>')
    ssdl.append('</EntityType>')
for name, pr, de in rels:
    pk, fk = fk_of(name, pr, de)
    for x, tn in ((csdl, lambda e: e), (ssdl, lambda e: set_of[e])):
        x.append('<Association Name="%s">' % name)
        x.append('<End Role="%s" Type="Self.%s" Multiplicity="%s"%s' % (pr[0], tn(pr[2]), MULT[pr[1]],
                 '><OnDelete Action="Cascade"/></End>' if name in CASCADE else '/>'))
        x.append('<End Role="%s" Type="Self.%s" Multiplicity="%s"/>' % (de[0], tn(de[2]), MULT[de[1]]))
        x.append('<ReferentialConstraint><Principal Role="%s"><PropertyRef Name="%s"/></Principal>'
                 '<Dependent Role="%s"><PropertyRef Name="%s"/></Dependent></ReferentialConstraint>' % (pr[0], pk, de[0], fk))
        x.append('</Association>')
csdl.append('</Schema>')
ssdl.append('</Schema>')
out = os.path.join(ROOT, 'Model')
os.makedirs(out, exist_ok=True)
for ext, lines in (('csdl', csdl), ('ssdl', ssdl), ('msl', msl)):
    with open(os.path.join(out, 'WriteSysModel.' + ext), 'w', encoding='utf-8', newline='\n') as w:
        w.write('<?xml version="1.0" encoding="utf-8"?>\n' + '\n'.join(lines) + '\n')
print('%d entity sets, %d associations, %d navigation properties' % (len(sets), len(rels), len(navs)))
