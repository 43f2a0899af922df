using System.IO;
using Xunit;
using Zenletia.Evaluator;

namespace Zenletia.Tests.Program
{
    /// <summary>The translation operator -> on the nodes of a parse tree, in the started program with
    /// the front end's stand-in, for the target language vb7 and for csharp.</summary>
    public class TranslationTests
    {
        static mainclass Started()
        {
            mainclass program = new mainclass();
            program.initialize();
            program.evaluate(File.ReadAllText(EngineTests.Example("host.kbl")));
            program.evaluate("(define *st+manager* (csymboltablemanager-instance 1))");
            // The rules write to the debug log; a test of its own keeps it from a folder another
            // test has removed.
            program.evaluate("(init-debug \"" + Path.GetTempFileName() + "\")");
            return program;
        }

        static string Translate(mainclass program, string text)
        {
            return program.evaluate(text).ToString();
        }

        [Fact]
        public void AModifierTranslatesByItsContextAndTheTargetLanguage()
        {
            mainclass program = Started();
            Assert.Equal("(%notinheritable)", Translate(program, "(-> ($final) 'class)"));
            Assert.Equal("(%notoverridable)", Translate(program, "(-> ($final) 'method)"));
            Assert.Equal("(%readonly)", Translate(program, "(-> ($final) 'field)"));
            Assert.Equal("(%mustinherit)", Translate(program, "(-> ($abstract) 'class)"));
            program.evaluate("(set! *target-language* 'csharp)");
            Assert.Equal("(%sealed)", Translate(program, "(-> ($final) 'class)"));
        }

        [Fact]
        public void LiteralsTranslateByTheTargetLanguage()
        {
            mainclass program = Started();
            Assert.Equal("(%nothing)", Translate(program, "(-> ($null))"));
            Assert.Equal("(%char-literal #\\a)", Translate(program, "(-> ($char-value #\\a))"));
            Assert.Equal("(%paren (%true))", Translate(program, "(-> ($parenthesis #t))"));
            // A char's octal or hexadecimal escape keeps its digits after the vb7 literal's prefix, and
            // an octal one up to 377 is a byte there; csharp writes its value as a four-digit \x escape.
            Assert.Equal("(%char-oct \"&O101\")", Translate(program, "(-> ($char-oct \"101\"))"));
            Assert.Equal("(%char-hex \"&H03A9\")", Translate(program, "(-> ($char-hex \"03A9\"))"));
            Assert.Equal("($byte)", Translate(program, "(get-type ($char-oct \"377\"))"));
            program.evaluate("(set! *target-language* 'csharp)");
            Assert.Equal("(%null)", Translate(program, "(-> ($null))"));
            Assert.Equal("(%char-hex \"\\\\x00FF\")", Translate(program, "(-> ($char-oct \"377\"))"));
        }

        [Fact]
        public void OperatorsTranslateTheirOperandsForBothLanguages()
        {
            mainclass program = Started();
            Assert.Equal("(%!= (%id \"a\") 0)", Translate(program, "(-> ($!= ($id \"a\") 0))"));
            Assert.Equal("(%<= (%id \"a\") 0)", Translate(program, "(-> ($<= ($id \"a\") 0))"));
            program.evaluate("(set! *target-language* 'csharp)");
            Assert.Equal("(%+ (%+ \"a\" \"b\") \"c\")", Translate(program, "(-> ($+ ($+ \"a\" \"b\") \"c\"))"));
            // An operand that is itself an operator is put in parentheses.
            Assert.Equal("(%> (%paren (%== 1 2)) 3)", Translate(program, "(-> ($> ($== 1 2) 3))"));
        }

        [Fact]
        public void ArithmeticLogicalBitShiftAndConditionalOperatorsTranslateUnderVb7AndCsharp()
        {
            mainclass program = Started();
            Assert.Equal("(%- (%id \"a\") (%* 2 (%id \"b\")))", Translate(program, "(-> ($- ($id \"a\") ($* 2 ($id \"b\"))))"));
            Assert.Equal("(%or (%and (%true) (%! (%id \"f\"))) (%false))", Translate(program, "(-> ($or ($and #t ($! ($id \"f\"))) #f))"));
            Assert.Equal("(%bit-xor (%id \"a\") (%bit-not (%id \"b\")))", Translate(program, "(-> ($bit-xor ($id \"a\") ($bit-not ($id \"b\"))))"));
            // A type the stand-in knows no facts of: a library type (String) sends the rules to its map, and
            // no migration has loaded the maps here.
            Assert.Equal("(%? (%is (%id \"o\") (%id \"Shape\")) 1 2)", Translate(program, "(-> ($? ($instanceof ($id \"o\") ($id \"Shape\")) 1 2))"));
            program.evaluate("(set! *target-language* 'csharp)");
            Assert.Equal("(%% (%paren (%>> (%id \"a\") 1)) 2)", Translate(program, "(-> ($% ($>> ($id \"a\") 1) 2))"));
        }

        [Fact]
        public void ACompoundAssignmentIsContractedWhereTheTargetLanguageHasItsOperator()
        {
            mainclass program = Started();
            Assert.Equal("(%+= (%id \"a\") 1)", Translate(program, "(-> ($+= ($id \"a\") 1))"));
            // VB has no And= : the assignment keeps its operator.
            Assert.Equal("(%= (%id \"a\") (%bit-and (%id \"a\") 2))", Translate(program, "(-> ($equal-bit-and ($id \"a\") 2))"));
            program.evaluate("(set! *target-language* 'csharp)");
            Assert.Equal("(%bit-and= (%id \"a\") 2)", Translate(program, "(-> ($equal-bit-and ($id \"a\") 2))"));
        }

        [Fact]
        public void StatementsOfABlockTranslateWithTheirBranchesAndBodies()
        {
            mainclass program = Started();
            Assert.Equal("(%seq (%if (%true) (%seq (%return)) (%seq (%return 1)) (%embedded-comments [] [] [])))",
                Translate(program, "(-> ($block ($if #t ($block ($return)) ($block ($return 1)))))"));
            Assert.Equal("(%seq (%while (%false) (%seq (%return 0)) (%embedded-comments [] [])))",
                Translate(program, "(-> ($block ($while #f ($block ($return 0)))))"));
        }

        [Fact]
        public void ASwitchCaseThatFallsIntoTheNextJumpsThereAndTheLastEndsWithABreakInCsharp()
        {
            mainclass program = Started();
            string switchStatement = "(-> ($switch ($id \"a\") ($case 1 ($block ($= ($id \"a\") 1))) ($case 2 ($block ($break))) ($case ($default) ($block ($= ($id \"a\") 0)))))";
            // vb7: a goto to a label put at the start of the next case.
            Assert.Equal("(%switch (%id \"a\") (%seq (%case 1 (%seq-transition (%= (%id \"a\") 1) (%goto (%case-label \"Generate_label0\"))) (%embedded-comments []))"
                + " (%case 2 (%seq-transition (%upgrade-todo 1011 \"Label\" \"Generate_label0\") (%label \"Generate_label0\" (%embedded-comments [])) (%blank-line 1) (%break)) (%embedded-comments []))"
                + " (%default (%seq-transition (%= (%id \"a\") 0)) (%embedded-comments))) (%embedded-comments [] []))", Translate(program, switchStatement));
            program.evaluate("(set! *target-language* 'csharp)");
            Assert.Equal("(%switch (%id \"a\") (%seq (%case 1 (%seq-transition (%= (%id \"a\") 1) (%goto (%case-label 2))) (%embedded-comments []))"
                + " (%case 2 (%seq-transition (%break)) (%embedded-comments [])) (%default (%seq-transition (%= (%id \"a\") 0) (%break)) (%embedded-comments))) (%embedded-comments [] []))",
                Translate(program, switchStatement));
        }

        [Fact]
        public void ALabelledLoopGetsALabelForWhatItsBreaksAndContinuesReferTo()
        {
            mainclass program = Started();
            // A break to the label jumps past the loop, to the label's _brk label.
            Assert.Equal("(%temp-block (%while (%true) (%seq (%break \"M\")) (%embedded-comments [] [])) (%upgrade-todo 1011 \"Label\" \"M_brk\") (%label \"M_brk\" (%embedded-comments [])) (%null-statement) (%blank-line 1))",
                Translate(program, "(-> ($label-statement \"M\" ($while #t ($block ($break \"M\")))))"));
            program.evaluate("(set! *target-language* 'csharp)");
            // A continue jumps to the label, moved to the end of the loop's body.
            Assert.Equal("(%while (%true) (%seq (%continue \"L\") (%upgrade-todo 1014 \"L\") (%label \"L\" (%embedded-comments [])) (%null-statement)) (%embedded-comments [] []))",
                Translate(program, "(-> ($label-statement \"L\" ($while #t ($block ($continue \"L\")))))"));
            // A label nothing refers to stays before its statement.
            Assert.Equal("(%temp-block (%label \"N\" (%embedded-comments [])) (%blank-line 1) (%while (%true) (%seq (%break)) (%embedded-comments [] [])))",
                Translate(program, "(-> ($label-statement \"N\" ($while #t ($block ($break)))))"));
        }

        [Fact]
        public void AnArrayTypeAndAnArrayAccessTranslateAndAnAccessHasTheElementType()
        {
            mainclass program = Started();
            Assert.Equal("(%array (%id \"Point\") 2)", Translate(program, "(-> ($array ($id \"Point\") 2))"));
            // The grammar rules make an array of arrays one array, and one of no dimension its type.
            Assert.Equal("(%array (%integer) 3)", Translate(program, "(-> ($array ($array ($integer) 1) 2))"));
            Assert.Equal("(%integer)", Translate(program, "(-> ($array ($integer) 0))"));
            // a[i][j + 1] is one access with two indexes.
            Assert.Equal("(%array-access (%id \"a\") (%id \"i\") (%+ (%id \"j\") 1))",
                Translate(program, "(-> ($array-access ($array-access ($id \"a\") ($id \"i\")) ($+ ($id \"j\") 1)))"));
            Assert.Equal("($array ($integer) 1)", Translate(program, "(get-type ($array-access ($new-array ($integer) 2 (${} (${} 1))) 0))"));
            Assert.Equal("($integer)", Translate(program, "(get-type ($array-access ($new-array ($integer) 2 (${} (${} 1))) 0 1))"));
        }

        [Fact]
        public void ADllStructMapTranslatesByItsType()
        {
            mainclass program = Started();
            string options = " ($dll-offset \"4\") ($dll-custommarshal \"{0}\") ($dll-size \"{1}\") ($dll-vt \"{2}\") ($// \"f\")))";
            System.Func<string, string, string, string, string> map = (type, marshal, size, vt) =>
                Translate(program, "(-> ($dll-structmap ($dll-type \"" + type + "\")" + string.Format(options, marshal, size, vt));
            Assert.Equal("(%dll-structmap \"4\" \"UnmanagedType.CustomMarshaler\" (%= (%id \"MarshalType\") \"M\") (%// \"f\"))", map("CUSTOMBYVAL", "M", "", ""));
            Assert.Equal("(%dll-structmap \"4\" \"UnmanagedType.IUnknown\" (%// \"f\"))", map("OBJECT", "", "", ""));
            Assert.Equal("(%dll-structmap \"4\" \"UnmanagedType.SafeArray\" (%= (%id \"SafeArraySubType\") (%id \"VarEnum.VT_I4\")) (%// \"f\"))", map("SAFEARRAY", "", "", "VT_I4"));
            Assert.Equal("(%dll-structmap \"4\" \"UnmanagedType.CustomMarshaler\" (%= (%id \"MarshalType\") \"System.Char\") (%// \"f\"))", map("TCHAR", "", "", ""));
            // A fixed array or a TCHAR[n] on a field that is no array or String stays as a comment, and so does a map with no type.
            Assert.Equal("(%temp-block (%/* \"@dll.structmap([type=FIXEDARRAY, size=8])\") (%// \"f\"))", map("FIXEDARRAY", "", "8", ""));
            Assert.Equal("(%temp-block (%/* \"@dll.structmap([type=TCHAR[16]])\") (%// \"f\"))", map("TCHAR[16]", "", "", ""));
            Assert.Equal("(%temp-block (%// \"@dll.structmap()\") (%// \"f\"))", map("", "", "", ""));
            Assert.Equal("(%dll-structmap \"4\" \"UnmanagedType.I4\" (%= (%id \"MarshalType\") \"C\") (%= (%id \"SizeConst\") \"2\") (%= (%id \"SafeArraySubType\") \"VarEnum.VT_I4\") (%// \"f\"))", map("I4", "C", "2", "VT_I4"));
        }
    }
}
