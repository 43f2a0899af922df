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
            program.evaluate("(set! *target-language* 'csharp)");
            Assert.Equal("(%null)", Translate(program, "(-> ($null))"));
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
    }
}
