/*
 * Holds a fixed set of symbol atoms, each fetched once from SymbolTable by its text and kept in a
 * public static field, so other code can reuse an atom without looking its text up again. There
 * are no methods; all the work is done by the static field initializers, which run in declaration
 * order before the first use of a static field of this class. The fields are not readonly, so any
 * code can replace one, and every later reader then sees the replacement. A field's name has no
 * link to its symbol; the only link is the string literal in its initializer.
 */
namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq
{
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser;

    /// <summary>
    /// The class declares no instance members and no constructor, so an instance would carry no
    /// state. Every field is meant to be read through the type itself, as in xxxx.m22188.
    /// </summary>
    public class xxxx
    {
      /// <summary>
      /// This is the first initializer to run. If any getSymbol call in this list throws, the
      /// runtime reports a TypeInitializationException on the first access to the class, and the
      /// class stays unusable for the rest of the process.
      /// </summary>
      public static SymbolAtom m22188 = SymbolTable.getSymbol ("$array");
      /// <summary>
      /// Each text is passed exactly as written, with its hyphens, punctuation and trailing digits.
      /// A field therefore stands for the symbol with that exact text and for no variant of it.
      /// </summary>
      public static SymbolAtom m24316 = SymbolTable.getSymbol ("logm-params-throw-exception-1101");
      /// <summary>
      /// Texts made only of punctuation, such as "%+" here and "%=" and "%-" further down, go
      /// through the same call as word-like texts. SymbolTable is not told that these are
      /// operators.
      /// </summary>
      public static SymbolAtom m22696 = SymbolTable.getSymbol ("%+");
      public static SymbolAtom m22648 = SymbolTable.getSymbol ("*current-statement*");
      public static SymbolAtom m22636 = SymbolTable.getSymbol ("tmpbool");
      /// <summary>
      /// The fields are not grouped by text or by name. "%ref-param", "%param" and "%byval" sit far
      /// apart, so a symbol has to be found by searching for its string.
      /// </summary>
      public static SymbolAtom z120635 = SymbolTable.getSymbol ("%ref-param");
      public static SymbolAtom z121035 = SymbolTable.getSymbol ("%char");
      public static SymbolAtom z122189 = SymbolTable.getSymbol ("$byte");
      public static SymbolAtom m23054 = SymbolTable.getSymbol ("%protected");
      public static SymbolAtom z122647 = SymbolTable.getSymbol ("equal?");
      public static SymbolAtom z123169 = SymbolTable.getSymbol ("supp-getfilestream");
      public static SymbolAtom z120481 = SymbolTable.getSymbol ("logm-expression-used-more-than-once-1181");
      public static SymbolAtom m20482 = SymbolTable.getSymbol ("is-secondary-effects-exp?");
      public static SymbolAtom z120483 = SymbolTable.getSymbol ("available");
      public static SymbolAtom m20486 = SymbolTable.getSymbol ("%long");
      public static SymbolAtom z120559 = SymbolTable.getSymbol ("supp-bufferedstreammanager");
      public static SymbolAtom z120633 = SymbolTable.getSymbol ("supp-readinput");
      /// <summary>
      /// Several texts start with "temp_", such as temp_bufferedstream, temp_int64 and
      /// temp_streamreader. Like every other field here, each is only a symbol fetched once and
      /// stored. Creating the field creates no variable and no stream.
      /// </summary>
      public static SymbolAtom m20670 = SymbolTable.getSymbol ("temp_bufferedstream");
      public static SymbolAtom m20672 = SymbolTable.getSymbol ("temp_int64");
      public static SymbolAtom m20770 = SymbolTable.getSymbol ("logm-parameter-def-changed-1092");
      public static SymbolAtom m20898 = SymbolTable.getSymbol ("temp_streamreader");
      public static SymbolAtom m21110 = SymbolTable.getSymbol ("supp-bytearrayinputmanager");
      public static SymbolAtom z121199 = SymbolTable.getSymbol ("temp_memorystream");
      public static SymbolAtom z121327 = SymbolTable.getSymbol ("tmpchar");
      public static SymbolAtom z121329 = SymbolTable.getSymbol ("tmpbyte");
      public static SymbolAtom m21782 = SymbolTable.getSymbol ("%double");
      public static SymbolAtom m21870 = SymbolTable.getSymbol ("%short");
      public static SymbolAtom z121921 = SymbolTable.getSymbol ("temp_binaryreader");
      public static SymbolAtom z122621 = SymbolTable.getSymbol ("supp-filecanwrite");
      public static SymbolAtom z120791 = SymbolTable.getSymbol ("%public");
      /// <summary>
      /// Texts that start with "&gt;&gt;" are stored as they are, prefix included. Code that builds
      /// the same text without the prefix would get a different symbol from SymbolTable, not this
      /// field's value.
      /// </summary>
      public static SymbolAtom m20790 = SymbolTable.getSymbol (">>new-mods");
      public static SymbolAtom z120789 = SymbolTable.getSymbol (">>new-decl");
      public static SymbolAtom z120497 = SymbolTable.getSymbol (">>old-params");
      public static SymbolAtom m20488 = SymbolTable.getSymbol ("->");
      public static SymbolAtom m20490 = SymbolTable.getSymbol ("%dot");
      /// <summary>
      /// Single-letter and short texts ("a", "b", "c", "p", "p1" to "p4") are spread across the
      /// list out of order. Their fields are named m20470, z120471, z120511 and so on, so the names
      /// give no clue to which letter a field holds.
      /// </summary>
      public static SymbolAtom m20470 = SymbolTable.getSymbol ("a");
      public static SymbolAtom m20522 = SymbolTable.getSymbol ("p2");
      public static SymbolAtom z120529 = SymbolTable.getSymbol ("p");
      public static SymbolAtom z120479 = SymbolTable.getSymbol ("maps-add-pre-stats");
      public static SymbolAtom m20480 = SymbolTable.getSymbol ("print-warning");
      public static SymbolAtom z122869 = SymbolTable.getSymbol ("logm-diff-return-val-1043");
      public static SymbolAtom m23300 = SymbolTable.getSymbol ("logm-meth-diff-behave-1073");
      public static SymbolAtom z120471 = SymbolTable.getSymbol ("b");
      public static SymbolAtom z120477 = SymbolTable.getSymbol ("$call");
      public static SymbolAtom m20526 = SymbolTable.getSymbol ("%call");
      public static SymbolAtom z120839 = SymbolTable.getSymbol ("%array");
      public static SymbolAtom m20458 = SymbolTable.getSymbol ("expression");
      public static SymbolAtom z120527 = SymbolTable.getSymbol ("current-class");
      public static SymbolAtom m20474 = SymbolTable.getSymbol ("$dot");
      /// <summary>
      /// Unlike most "temp_" and "tmp" texts, this text ends in a digit. It is still a single
      /// symbol that getSymbol returns at load time. Fetching the field creates no new name.
      /// </summary>
      public static SymbolAtom z125881 = SymbolTable.getSymbol ("new-var-name1");
      public static SymbolAtom m25882 = SymbolTable.getSymbol ("maps-new-var");
      public static SymbolAtom z120631 = SymbolTable.getSymbol ("add-pre-stats");
      public static SymbolAtom m20632 = SymbolTable.getSymbol ("*statements-control*");
      public static SymbolAtom m20462 = SymbolTable.getSymbol ("%id");
      /// <summary>
      /// "%fields-decl" and "%field-decl" differ by one letter and are stored in two neighbouring
      /// fields. Code that swaps these two fields would pass the wrong symbol and still compile.
      /// </summary>
      public static SymbolAtom m25884 = SymbolTable.getSymbol ("%fields-decl");
      public static SymbolAtom m25886 = SymbolTable.getSymbol ("%field-decl");
      public static SymbolAtom z120487 = SymbolTable.getSymbol ("%=");
      public static SymbolAtom z120511 = SymbolTable.getSymbol ("c");
      public static SymbolAtom m20528 = SymbolTable.getSymbol ("%param");
      public static SymbolAtom m21272 = SymbolTable.getSymbol (">>prop-decl");
      public static SymbolAtom m20966 = SymbolTable.getSymbol ("-type-of?");
      public static SymbolAtom m20996 = SymbolTable.getSymbol ("$id");
      public static SymbolAtom m25750 = SymbolTable.getSymbol ("$boolean");
      public static SymbolAtom z120627 = SymbolTable.getSymbol ("p3");
      public static SymbolAtom m20792 = SymbolTable.getSymbol ("%override");
      public static SymbolAtom m20558 = SymbolTable.getSymbol ("add-support");
      public static SymbolAtom z120793 = SymbolTable.getSymbol (">>new-params");
      public static SymbolAtom m20560 = SymbolTable.getSymbol ("get-support-classname");
      public static SymbolAtom m20834 = SymbolTable.getSymbol ("%overloads");
      public static SymbolAtom z120493 = SymbolTable.getSymbol ("map-cast");
      public static SymbolAtom m20498 = SymbolTable.getSymbol (">>not-map");
      public static SymbolAtom m20514 = SymbolTable.getSymbol ("$=");
      public static SymbolAtom m22638 = SymbolTable.getSymbol ("%if");
      public static SymbolAtom z122641 = SymbolTable.getSymbol ("%seq");
      public static SymbolAtom z121333 = SymbolTable.getSymbol ("%new-array");
      public static SymbolAtom z121743 = SymbolTable.getSymbol ("%boolean");
      public static SymbolAtom z122847 = SymbolTable.getSymbol ("supp-filelength");
      public static SymbolAtom z120601 = SymbolTable.getSymbol ("remove-source-expression");
      public static SymbolAtom m20602 = SymbolTable.getSymbol ("%true");
      public static SymbolAtom z120525 = SymbolTable.getSymbol ("%new");
      public static SymbolAtom m20484 = SymbolTable.getSymbol ("declare-temp-var");
      public static SymbolAtom z120669 = SymbolTable.getSymbol ("logm-optimized-future-1068");
      public static SymbolAtom z124707 = SymbolTable.getSymbol ("supp-deserialize");
      public static SymbolAtom m20494 = SymbolTable.getSymbol ("%integer");
      public static SymbolAtom m20870 = SymbolTable.getSymbol ("%!=");
      public static SymbolAtom z120967 = SymbolTable.getSymbol ("$integer");
      public static SymbolAtom z126465 = SymbolTable.getSymbol ("$float");
      /// <summary>
      /// Most "logm-" texts end in a hyphen and a number, but this one has no number. It is fetched
      /// exactly as written, just like the others.
      /// </summary>
      public static SymbolAtom z120979 = SymbolTable.getSymbol ("logm-different-exceptions-thrown");
      public static SymbolAtom z120507 = SymbolTable.getSymbol ("not-map");
      public static SymbolAtom z120835 = SymbolTable.getSymbol ("%variable");
      public static SymbolAtom m20836 = SymbolTable.getSymbol ("%byval");
      public static SymbolAtom z120837 = SymbolTable.getSymbol ("%var");
      public static SymbolAtom m20838 = SymbolTable.getSymbol ("name");
      public static SymbolAtom z121331 = SymbolTable.getSymbol ("%byte");
      public static SymbolAtom m25742 = SymbolTable.getSymbol ("p4");
      public static SymbolAtom z122645 = SymbolTable.getSymbol ("%false");
      public static SymbolAtom z120521 = SymbolTable.getSymbol ("p1");
      public static SymbolAtom z123107 = SymbolTable.getSymbol ("temp_filestream");
      public static SymbolAtom z123253 = SymbolTable.getSymbol ("supp-writeoutput");
      public static SymbolAtom z123937 = SymbolTable.getSymbol ("temp_stream");
      public static SymbolAtom z124359 = SymbolTable.getSymbol ("supp-skip");
      /// <summary>
      /// "internal-not-map", "not-map" and "&gt;&gt;not-map" are three different texts, so this
      /// class holds three separate fields for them.
      /// </summary>
      public static SymbolAtom m24404 = SymbolTable.getSymbol ("internal-not-map");
      public static SymbolAtom m24918 = SymbolTable.getSymbol ("supp-serialize");
      public static SymbolAtom z126449 = SymbolTable.getSymbol ("$long");
      public static SymbolAtom z126481 = SymbolTable.getSymbol ("$double");
      public static SymbolAtom m23252 = SymbolTable.getSymbol ("supp-tobytearray");
      public static SymbolAtom m21796 = SymbolTable.getSymbol ("%float");
      public static SymbolAtom m23746 = SymbolTable.getSymbol ("$char");
      public static SymbolAtom z120489 = SymbolTable.getSymbol ("%-");
      /// <summary>
      /// This is the last initializer in declaration order. Once it has run, every field in the
      /// class holds the atom for its text. Any field added later should go through the same
      /// getSymbol call, or it would be null until something assigns it.
      /// </summary>
      public static SymbolAtom m24704 = SymbolTable.getSymbol ("string-append");
    }
}
