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
    }
}
