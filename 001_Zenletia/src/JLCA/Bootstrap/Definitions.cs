/*
 * Looks up each symbol name the Bootstrap rules use in the parser's SymbolTable and keeps the
 * returned SymbolAtom in a public static field of Definitions. The first block calls
 * SymbolTable.getSymbol with a literal name. The block from Rules on copies those references under
 * other names, and z113633 is the only field there that makes a lookup of its own. All
 * initializers run in declaration order during type initialization, so each copy reads a field
 * that is already filled. If any lookup throws, the type fails to initialize, and each later read
 * of any field here throws TypeInitializationException.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using SymbolTable = Zenletia.Kablok.Runtime.parser.SymbolTable;
namespace Zenletia.JLCA.Bootstrap
{
    /// <summary>
    /// Has only static fields, so nothing needs an instance; callers read each atom as
    /// Definitions.Name.
    /// </summary>
    public class Definitions
    {
        /// <summary>
        /// The leading $ or % is part of the text passed to getSymbol, so dropping it asks for a
        /// different spelling.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MethodDeclVar = SymbolTable.getSymbol("$method-decl");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FixDllImports = SymbolTable.getSymbol("fix-dll-imports");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DllStructmapVar = SymbolTable.getSymbol("$dll-structmap");
        /// <summary>
        /// Only the literal decides which symbol comes back: renaming a field leaves its atom
        /// unchanged, while editing the literal changes it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ClassMods = SymbolTable.getSymbol("class-mods");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ClassData = SymbolTable.getSymbol("class-data");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DllImportOp = SymbolTable.getSymbol("%dll-import");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DllStructVar = SymbolTable.getSymbol("$dll-struct");
        /// <summary>
        /// %true is a symbol name looked up like any other; it is neither C#'s true nor a boolean
        /// atom.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TrueOp = SymbolTable.getSymbol("%true");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DllOffsetVar = SymbolTable.getSymbol("$dll-offset");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Modifier = SymbolTable.getSymbol("modifier");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PackingSize = SymbolTable.getSymbol("packing-size");
        /// <summary>
        /// Spelled with two $ signs, unlike the single-$ names around it; keep both, since the
        /// lookup matches the exact text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ModifiersSpliceVar = SymbolTable.getSymbol("$$modifiers");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DllSizeVar = SymbolTable.getSymbol("$dll-size");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DllTypeVar = SymbolTable.getSymbol("$dll-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DllVtVar = SymbolTable.getSymbol("$dll-vt");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Offset = SymbolTable.getSymbol("offset");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DllCustomMarshalVar = SymbolTable.getSymbol("$dll-custommarshal");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CustomMarshal = SymbolTable.getSymbol("custommarshal");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetCsVt = SymbolTable.getSymbol("get-cs-vt");
        /// <summary>
        /// Size, NSize and TSize are three distinct spellings (size, nsize, tsize), each with its
        /// own lookup.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Size = SymbolTable.getSymbol("size");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Vb7 = SymbolTable.getSymbol("vb7");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Vt = SymbolTable.getSymbol("vt");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DllStructmapOp = SymbolTable.getSymbol("%dll-structmap");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetCsType = SymbolTable.getSymbol("get-cs-type");
        /// <summary>
        /// Looks up the lower-case symbol string, a different text and type from
        /// Atoms.StringTypeName, which is the string atom "String".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringSymbol = SymbolTable.getSymbol("string");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NSize = SymbolTable.getSymbol("nsize");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TSize = SymbolTable.getSymbol("tsize");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FMods = SymbolTable.getSymbol("fmods");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FType = SymbolTable.getSymbol("ftype");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom X = SymbolTable.getSymbol("x");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VjJDirectDecl = SymbolTable.getSymbol("vj-jdirect-decl");
        /// <summary>
        /// StringAppend, StringCapitalize, Format and StringToNumber hold names only; nothing in
        /// this class calls them.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringAppend = SymbolTable.getSymbol("string-append");
        /// <summary>
        /// string-&gt;number only contains the text -&gt;; Arrow below is a separate lookup of the
        /// two-character name on its own.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringToNumber = SymbolTable.getSymbol("string->number");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Name = SymbolTable.getSymbol("name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Format = SymbolTable.getSymbol("format");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Segment = SymbolTable.getSymbol("segment");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringCapitalize = SymbolTable.getSymbol("string-capitalize");
        /// <summary>
        /// CallXOperator and z113633 both look up callxoperator in two separate getSymbol calls, so
        /// whether they hold one object is decided by SymbolTable, not by this class.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperator = SymbolTable.getSymbol("callxoperator");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BlockCommentVar = SymbolTable.getSymbol("$/*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegment = SymbolTable.getSymbol("map-segment");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ClassBody = SymbolTable.getSymbol("class-body");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Implements = SymbolTable.getSymbol("implements");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Tl = SymbolTable.getSymbol("tl");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BlockVar = SymbolTable.getSymbol("$block");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Val = SymbolTable.getSymbol("val");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FieldsDeclVar = SymbolTable.getSymbol("$fields-decl");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FieldDecl = SymbolTable.getSymbol("field-decl");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S1 = SymbolTable.getSymbol("s1");
        /// <summary>
        /// Passed with its % sign like the other % names; TempBlockOp and z113757 share the
        /// resulting atom.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TempBlockOp = SymbolTable.getSymbol("%temp-block");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdOp = SymbolTable.getSymbol("%id");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Trans = SymbolTable.getSymbol("trans");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Dims = SymbolTable.getSymbol("dims");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S2 = SymbolTable.getSymbol("s2");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ImportOp = SymbolTable.getSymbol("%import");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ClassDeclVar = SymbolTable.getSymbol("$class-decl");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FieldDeclVar = SymbolTable.getSymbol("$field-decl");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rest = SymbolTable.getSymbol("rest");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AssignOp = SymbolTable.getSymbol("%=");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NativeVar = SymbolTable.getSymbol("$native");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Extends = SymbolTable.getSymbol("extends");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ClassName = SymbolTable.getSymbol("class-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DllStructOp = SymbolTable.getSymbol("%dll-struct");
        /// <summary>
        /// Looked up with its surrounding asterisks as part of the text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ImportSegmentGlobal = SymbolTable.getSymbol("*import-segment*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Arrow = SymbolTable.getSymbol("->");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsEqual = SymbolTable.getSymbol("equal?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArrayVar = SymbolTable.getSymbol("$array");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LibName = SymbolTable.getSymbol("libname");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom M2 = SymbolTable.getSymbol("m2");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom M1 = SymbolTable.getSymbol("m1");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Decls = SymbolTable.getSymbol("decls");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdVar = SymbolTable.getSymbol("$id");
        /// <summary>
        /// GreaterThan and IsEqual are looked up by their operator spellings, &gt; and equal?; the
        /// ? is an ordinary character of the name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GreaterThan = SymbolTable.getSymbol(">");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CharacterVar = SymbolTable.getSymbol("$character");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Charset = SymbolTable.getSymbol("charset");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeSymbol = SymbolTable.getSymbol("type");
        /// <summary>
        /// Both slashes of %// sit inside the literal, so they are symbol text, not a C# comment.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LineCommentOp = SymbolTable.getSymbol("%//");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LibVar = SymbolTable.getSymbol("$lib");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Definition = SymbolTable.getSymbol("definition");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OptionOp = SymbolTable.getSymbol("%option");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DllImportVar = SymbolTable.getSymbol("$dll-import");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EntryPointVar = SymbolTable.getSymbol("$entrypoint");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Entry = SymbolTable.getSymbol("entry");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetLastErrorVar = SymbolTable.getSymbol("$setlasterror");
        /// <summary>
        /// lasterror and $setlasterror differ by more than the $, so neither atom can stand in for
        /// the other.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LastError = SymbolTable.getSymbol("lasterror");
        /// <summary>
        /// The message pre-process-object sends to every typed value and the function that sends
        /// it: the module's three types answer pre-process (QueryClosure 5).
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PreProcess = SymbolTable.getSymbol("pre-process");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PreProcessObject = SymbolTable.getSymbol("pre-process-object");
        /// <summary>
        /// The fields the closures read, each the named symbol of this holder it stands for (one
        /// field per symbol, by the rules' shapes): the loader's three functors and the types'
        /// names are the three directives; $dll-import's four one-argument heads are $lib,
        /// $character, $entrypoint and $setlasterror with libname, charset, entry and lasterror
        /// (their order is not shown by any file); $dll-struct's head is $$modifiers with modifier
        /// (as $com-struct's ($com-modifier modifier)); $dll-structmap's five heads are $dll-type,
        /// $dll-offset, $dll-custommarshal, $dll-size and $dll-vt, in the order of $com-structmap's,
        /// whose trans its own follows branch for branch (type, offset, custommarshal, size, vt;
        /// tsize and nsize as there); the last element of each is the definition it carries. The
        /// trans bodies give the rest: *import-segment*, s1, s2, segment, %import as in
        /// $com-struct's trans; %temp-block, %dll-struct, %dll-structmap, -> , %=, %id, %//, $/*,
        /// string-append, string-capitalize, string, string->number, format, equal?, >, get-cs-type,
        /// get-cs-vt, tl and vb7 by the texts they build. The field forms tested on the definition
        /// are $fields-decl (fmods, decls), $array (ftype, dims), $field-decl (name, and val for
        /// its dimension count, a name left over that nothing else shows) and $id.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rules = DllImportVar;
        /// <summary>
        /// Support holds the same atom as DllStructmapVar, and m13934 copies that field too, so
        /// three fields share one object; TypeDeclarations shares DllStructVar with z113765, and
        /// Rules shares DllImportVar with m13604.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Support = DllStructmapVar;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeDeclarations = DllStructVar;
        /// <summary>
        /// m13580 and LibVar, and m13582 and Charset, each name one atom; changing a literal in the
        /// lookup block changes what every copy of that field holds once initialization finishes.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m13580 = LibVar;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m13582 = Charset;
        /// <summary>
        /// EntryPointVar is $entrypoint and Entry (copied by z113587) is entry; Atoms.EntryPoint is
        /// a string atom, not either of these symbols.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m13590 = EntryPointVar;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m13592 = LastError;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m13596 = Definition;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m13604 = DllImportVar;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m13606 = ModifiersSpliceVar;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m13700 = Arrow;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m13706 = StringAppend;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m13714 = StringCapitalize;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m13732 = Modifier;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m13758 = DllStructOp;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m13760 = Vb7;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m13774 = TypeSymbol;
        /// <summary>
        /// m13782 and m13792, with z113777, z113787 and z113797, copy the five $dll- names for
        /// type, offset, size, custommarshal and vt; each keeps the atom its source got when it was
        /// declared.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m13782 = DllOffsetVar;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m13784 = CustomMarshal;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m13792 = DllSizeVar;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m13794 = Vt;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m13820 = GetCsType;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m13822 = IdOp;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m13826 = GetCsVt;
        /// <summary>
        /// m13830 and m13844 copy NSize and TSize, and z113789 copies Size, so all three spellings
        /// have copies.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m13830 = NSize;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m13844 = TSize;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m13858 = BlockCommentVar;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m13868 = Decls;
        /// <summary>
        /// m13872, m13868, m13916, m13908 and m13898 copy $fields-decl, decls, dims, $field-decl
        /// and val; z113869, z113915, z113905, z113919 and z113867 copy fmods, ftype, name, $array
        /// and $id.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m13872 = FieldsDeclVar;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m13898 = Val;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m13908 = FieldDeclVar;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m13916 = Dims;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m13934 = DllStructmapVar;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z113577 = LibName;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z113585 = CharacterVar;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z113587 = Entry;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z113595 = SetLastErrorVar;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z113597 = FixDllImports;
        /// <summary>
        /// It runs during the same type initialization as every lookup above it, after all of them.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z113633 = SymbolTable.getSymbol("callxoperator");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z113653 = Trans;
        /// <summary>
        /// z113659, z113665, z113667, z113677 and z113681 copy *import-segment*, %import, s2, s1
        /// and segment; s2 comes before s1 here, the reverse of their lookup order, which has no
        /// effect because each copy names its own source.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z113659 = ImportSegmentGlobal;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z113665 = ImportOp;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z113667 = S2;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z113677 = S1;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z113681 = Segment;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z113717 = IsEqual;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z113723 = Tl;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z113735 = PackingSize;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z113757 = TempBlockOp;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z113761 = Format;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z113765 = DllStructVar;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z113777 = DllTypeVar;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z113779 = Offset;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z113787 = DllCustomMarshalVar;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z113789 = Size;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z113797 = DllVtVar;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z113819 = DllStructmapOp;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z113821 = AssignOp;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z113827 = LineCommentOp;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z113853 = StringSymbol;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z113857 = StringToNumber;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z113867 = IdVar;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z113869 = FMods;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z113899 = GreaterThan;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z113905 = Name;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z113915 = FType;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z113919 = ArrayVar;
        /// <summary>
        /// The last copy, taken from VjJDirectDecl; that lookup has to stay declared above this
        /// line, or this field stays null.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z113935 = VjJDirectDecl;
    }
}
