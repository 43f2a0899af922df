/*
 * Sets up an evaluator environment for one group of translation rules.
 * EnvironmentInitializer.initialize installs primitives first, then binds a fixed list of closure
 * and stream objects to TranslatorSymbols entries in the given Environment. It forces each
 * definition with forceAllSolutions before starting the next, so the bindings happen in exactly
 * the written order. Each closure gets an index plus the same env and globals, and the index tells
 * apart instances of one closure class. AtomConstants holds shared atom values (integers,
 * characters, Java wrapper class names and a dot) as static fields created once, when the class is
 * first used.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;


namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft2_norrerex
{
	using TranslatorSymbols = Zenletia.Evaluator.TranslationRules.TranslatorSymbols;

/// <summary>
/// Each field is a single shared atom instance, so every reader gets the same object rather than a
/// fresh atom per use.
/// </summary>
public class AtomConstants
{
    /// <summary>
    /// The integer atoms hold bare numbers whose meaning is set by the rules that read them, so
    /// change a value only together with those rules.
    /// </summary>
    public static IntegerAtom ZeroAtom = new IntegerAtom(0);
    public static StringAtom FloatClassName = new StringAtom("java.lang.Float");
    public static IntegerAtom Code103Atom = new IntegerAtom(103);
    public static IntegerAtom OneAtom = new IntegerAtom(1);
    public static StringAtom ByteClassName = new StringAtom("java.lang.Byte");
    public static IntegerAtom Code116Atom = new IntegerAtom(116);
    public static StringAtom GetRequestDispatcherName = new StringAtom("getRequestDispatcher");
    public static StringAtom BooleanClassName = new StringAtom("java.lang.Boolean");
    public static StringAtom ShortClassName = new StringAtom("java.lang.Short");
    public static IntegerAtom Code115Atom = new IntegerAtom(115);
    public static CharacterAtom TCharAtom = new CharacterAtom('t');
    public static StringAtom LongClassName = new StringAtom("java.lang.Long");
    public static CharacterAtom SCharAtom = new CharacterAtom('s');
    public static IntegerAtom Code304Atom = new IntegerAtom(304);
    public static IntegerAtom Code90Atom = new IntegerAtom(90);
    public static StringAtom DoubleClassName = new StringAtom("java.lang.Double");
    public static StringAtom DotSeparator = new StringAtom(".");
    /// <summary>
    /// Unlike the Java-style names around it, this entry names the .NET type System.Object.
    /// </summary>
    public static StringAtom ObjectClassName = new StringAtom("System.Object");
    public static IntegerAtom Code101Atom = new IntegerAtom(101);
    public static IntegerAtom Code65Atom = new IntegerAtom(65);
    public static StringAtom StringClassName = new StringAtom("java.lang.String");
    public static StringAtom IntegerClassName = new StringAtom("java.lang.Integer");
    public static CharacterAtom ECharAtom = new CharacterAtom('e');
    public static CharacterAtom GCharAtom = new CharacterAtom('g');
}
/// <summary>
/// Populates a caller-supplied Environment, and the closures it creates keep the env and globals
/// passed in.
/// </summary>
public class EnvironmentInitializer: FileBase
{

    /// <summary>
    /// The only return statement yields 1, so a caller cannot tell from the return value whether
    /// any binding took effect.
    /// </summary>
    public int initialize(Environment env, Globals globals)
    {
        // Primitives go in before any rule binding; keep this step first so every later step runs
        // against an environment that already has them.
        PrimitiveInitializer.initializeprimitives(env);
        // The stream returned by BuildNilStream is forced once more here, and its result is
        // discarded.
        BuildNilStream(env, globals).forceAllSolutions();
        // Every defineVariable result is forced at once, which keeps the definitions strictly
        // sequential. UseGotosForCasesVb receives fourteen definitions in all:
        // PatternMatchClosure, SegmentMatchClosure and PatternClosure with indices 0 to 3 each,
        // then SyntaxRuleClosure 0 and SegmentMatchClosure 4.
        env.defineVariable(TranslatorSymbols.UseGotosForCasesVb, new PatternMatchClosure(0, env, globals)).forceAllSolutions();
        env.defineVariable(TranslatorSymbols.UseGotosForCasesVb, new PatternMatchClosure(1, env, globals)).forceAllSolutions();
        env.defineVariable(TranslatorSymbols.UseGotosForCasesVb, new PatternMatchClosure(2, env, globals)).forceAllSolutions();
        env.defineVariable(TranslatorSymbols.UseGotosForCasesVb, new PatternMatchClosure(3, env, globals)).forceAllSolutions();
        env.defineVariable(TranslatorSymbols.UseGotosForCasesVb, new SegmentMatchClosure(0, env, globals)).forceAllSolutions();
        env.defineVariable(TranslatorSymbols.UseGotosForCasesVb, new SegmentMatchClosure(1, env, globals)).forceAllSolutions();
        env.defineVariable(TranslatorSymbols.UseGotosForCasesVb, new SegmentMatchClosure(2, env, globals)).forceAllSolutions();
        env.defineVariable(TranslatorSymbols.UseGotosForCasesVb, new SegmentMatchClosure(3, env, globals)).forceAllSolutions();
        env.defineVariable(TranslatorSymbols.UseGotosForCasesVb, new PatternClosure(0, env, globals)).forceAllSolutions();
        env.defineVariable(TranslatorSymbols.UseGotosForCasesVb, new PatternClosure(1, env, globals)).forceAllSolutions();
        env.defineVariable(TranslatorSymbols.UseGotosForCasesVb, new PatternClosure(2, env, globals)).forceAllSolutions();
        env.defineVariable(TranslatorSymbols.UseGotosForCasesVb, new PatternClosure(3, env, globals)).forceAllSolutions();
        env.defineVariable(TranslatorSymbols.UseGotosForCasesVb, new SyntaxRuleClosure(0, env, globals)).forceAllSolutions();
        // Written for this project: a case falling into the default, tried before the clauses above
        // move the default behind the cases (SegmentMatchClosure.missing.cs).
        env.defineVariable(TranslatorSymbols.UseGotosForCasesVb, new SegmentMatchClosure(4, env, globals)).forceAllSolutions();
        // The remaining SyntaxRuleClosure indices, 1 to 3, and PatternClosure2 indices 0 to 3 go
        // to UseGotosForCasesCs, seven definitions in all.
        env.defineVariable(TranslatorSymbols.UseGotosForCasesCs, new SyntaxRuleClosure(1, env, globals)).forceAllSolutions();
        env.defineVariable(TranslatorSymbols.UseGotosForCasesCs, new SyntaxRuleClosure(2, env, globals)).forceAllSolutions();
        env.defineVariable(TranslatorSymbols.UseGotosForCasesCs, new SyntaxRuleClosure(3, env, globals)).forceAllSolutions();
        env.defineVariable(TranslatorSymbols.UseGotosForCasesCs, new PatternClosure2(0, env, globals)).forceAllSolutions();
        env.defineVariable(TranslatorSymbols.UseGotosForCasesCs, new PatternClosure2(1, env, globals)).forceAllSolutions();
        env.defineVariable(TranslatorSymbols.UseGotosForCasesCs, new PatternClosure2(2, env, globals)).forceAllSolutions();
        env.defineVariable(TranslatorSymbols.UseGotosForCasesCs, new PatternClosure2(3, env, globals)).forceAllSolutions();
        // SegmentSplice and SegmentForm are built with env and globals and then forced, but they
        // are never bound to a symbol, so any effect they have comes from their own code. They sit
        // between the Cs bindings and the RuleClosure2 bindings.
        new SegmentSplice(env, globals).forceAllSolutions();
        new SegmentForm(env, globals).forceAllSolutions();
        // RuleClosure2 and RuleClosure3 indices are spread across several symbols. For example,
        // RuleClosure2 index 2 goes to IsSecondaryEffectsExp while index 3 goes to
        // MatchesCurrentStatement, so an index alone does not tell which symbol a closure serves.
        env.defineVariable(TranslatorSymbols.RemoveSourceExpression, new RuleClosure2(0, env, globals)).forceAllSolutions();
        env.defineVariable(TranslatorSymbols.RemoveSourceExpression, new RuleClosure2(1, env, globals)).forceAllSolutions();
        env.defineVariable(TranslatorSymbols.IsSecondaryEffectsExp, new RuleClosure2(2, env, globals)).forceAllSolutions();
        env.defineVariable(TranslatorSymbols.MatchesCurrentStatement, new RuleClosure2(3, env, globals)).forceAllSolutions();
        env.defineVariable(TranslatorSymbols.MatchesCurrentStatement, new RuleClosure3(0, env, globals)).forceAllSolutions();
        env.defineVariable(TranslatorSymbols.ChangeRefName, new RuleClosure3(1, env, globals)).forceAllSolutions();
        env.defineVariable(TranslatorSymbols.ChangeRefName, new RuleClosure3(2, env, globals)).forceAllSolutions();
        env.defineVariable(TranslatorSymbols.ChangeRefName, new RuleClosure3(3, env, globals)).forceAllSolutions();
        // IndexedFilterStream instances are bound as values too, and indices 1 and 2 share
        // RemoveParenthesis.
        env.defineVariable(TranslatorSymbols.CheckForCast, new IndexedFilterStream(0, env, globals)).forceAllSolutions();
        env.defineVariable(TranslatorSymbols.RemoveParenthesis, new IndexedFilterStream(1, env, globals)).forceAllSolutions();
        env.defineVariable(TranslatorSymbols.RemoveParenthesis, new IndexedFilterStream(2, env, globals)).forceAllSolutions();
        env.defineVariable(TranslatorSymbols.SetRequestDispatcherInfo, new IndexedFilterStream(3, env, globals)).forceAllSolutions();
        // GetRequestDispatcherInfo is the last binding and the only one that uses RuleClosure.
        env.defineVariable(TranslatorSymbols.GetRequestDispatcherInfo, new RuleClosure(0, env, globals)).forceAllSolutions();
        return 1;
    }

    /// <summary>
    /// Forces the shared Compound.nil forty times and hands back that same object.
    /// </summary>
    public Flowable BuildNilStream(Environment env, Globals globals)
    {
        // Every call acts on the same Compound.nil instance, so any effect depends entirely on
        // what forceAllSolutions does for nil.
        Compound.nil.forceAllSolutions();
        Compound.nil.forceAllSolutions();
        Compound.nil.forceAllSolutions();
        Compound.nil.forceAllSolutions();
        Compound.nil.forceAllSolutions();
        Compound.nil.forceAllSolutions();
        Compound.nil.forceAllSolutions();
        Compound.nil.forceAllSolutions();
        Compound.nil.forceAllSolutions();
        Compound.nil.forceAllSolutions();
        Compound.nil.forceAllSolutions();
        Compound.nil.forceAllSolutions();
        Compound.nil.forceAllSolutions();
        Compound.nil.forceAllSolutions();
        Compound.nil.forceAllSolutions();
        Compound.nil.forceAllSolutions();
        Compound.nil.forceAllSolutions();
        Compound.nil.forceAllSolutions();
        Compound.nil.forceAllSolutions();
        Compound.nil.forceAllSolutions();
        Compound.nil.forceAllSolutions();
        Compound.nil.forceAllSolutions();
        Compound.nil.forceAllSolutions();
        Compound.nil.forceAllSolutions();
        Compound.nil.forceAllSolutions();
        Compound.nil.forceAllSolutions();
        Compound.nil.forceAllSolutions();
        Compound.nil.forceAllSolutions();
        Compound.nil.forceAllSolutions();
        Compound.nil.forceAllSolutions();
        Compound.nil.forceAllSolutions();
        Compound.nil.forceAllSolutions();
        Compound.nil.forceAllSolutions();
        Compound.nil.forceAllSolutions();
        Compound.nil.forceAllSolutions();
        Compound.nil.forceAllSolutions();
        Compound.nil.forceAllSolutions();
        Compound.nil.forceAllSolutions();
        Compound.nil.forceAllSolutions();
        Compound.nil.forceAllSolutions();

        // initialize forces this return value again, so nil is forced forty-one times per
        // initialize call.
        return Compound.nil;
    }
}
}
