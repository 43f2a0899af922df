/*
 * Implements four interpreter closures, chosen by the closure id given to the constructor. Three
 * of them check a library package, a system import or a user package against the symbol-table
 * manager, and the fourth sets a project's startup module. Each call to apply binds the single
 * argument into a new frame over the captured environment and runs the matching body. The bodies
 * write debug text and compare a manager query with zero. The system-import and user-package
 * checks are wrapped in optional profiler start and finish calls, and the profiler block name
 * comes from formatting a quoted list and matching its characters with backtracking stream
 * matchers. Conditional branches and matcher continuations are numbered labels that ifmethod and
 * call dispatch back into this object.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.JLCA.Closures5
{
    /// <summary>
    /// The closure id decides how apply behaves, and the same object is the Ifable and continuation
    /// target for every label it creates.
    /// </summary>
    public class FileStream : ClosureAtom
    {
        /// <summary>
        /// Evaluates one branch of a conditional built by an ifinternalfunction in this class; each
        /// ifinternalfunction carries two labels, and the chosen one arrives here with that
        /// ifinternalfunction's environment. Labels 3017–3026 belong to the user-package check,
        /// 3027–3036 to the system-import check and 3037–3038 to the library-package check; any
        /// other label yields null.
        /// </summary>
        public override Flowable ifmethod(int label, Environment env, Globals globals)
        {
            Flowable val = null;
            switch (label)
            {
                case 3037:
                    val = Globals.TRUE;
                    break;
                case 3038:
                    val = Globals.FALSE;
                    break;
                case 3035:
                    val = Globals.TRUE;
                    break;
                case 3036:
                    // theexecuting resolves the FinishBlockSymbol operation against the object
                    // bound to ProfilerSymbol, and the result is applied to an empty argument
                    // list.
                    val = (MUtils.theexecuting(new Compound(SymbolTableAtoms.FinishBlockSymbol, Compound.nil), env.lookupVariable(SymbolTableAtoms.ProfilerSymbol)).apply(Compound.nil, null, globals));
                    break;
                case 3033:
                    val = Globals.FALSE;
                    break;
                case 3034:
                    // Reads the symbol-table profiling flag so the next conditional in the chain
                    // tests it; the partner label 3033 yields FALSE instead.
                    val = env.lookupVariable(SymbolTableAtoms.IsProfilingSymbolTableSymbol);
                    break;
                case 3031:
                    val = Globals.TRUE;
                    break;
                case 3032:
                    val = Globals.FALSE;
                    break;
                case 3029:
                    val = Globals.TRUE;
                    break;
                case 3030:
                    // Starts a profiler block whose single argument is the name built by
                    // GetSystemImportFunctorName; that name is computed only when this label is
                    // the one evaluated.
                    val = (MUtils.theexecuting(new Compound(SymbolTableAtoms.StartBlockSymbol, Compound.nil), env.lookupVariable(SymbolTableAtoms.ProfilerSymbol)).apply(((GetSystemImportFunctorName(env, globals)).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals));
                    break;
                case 3027:
                    val = Globals.FALSE;
                    break;
                case 3028:
                    val = env.lookupVariable(SymbolTableAtoms.IsProfilingSymbolTableSymbol);
                    break;
                case 3025:
                    val = Globals.TRUE;
                    break;
                case 3026:
                    val = (MUtils.theexecuting(new Compound(SymbolTableAtoms.FinishBlockSymbol, Compound.nil), env.lookupVariable(SymbolTableAtoms.ProfilerSymbol)).apply(Compound.nil, null, globals));
                    break;
                case 3023:
                    val = Globals.FALSE;
                    break;
                case 3024:
                    val = env.lookupVariable(SymbolTableAtoms.IsProfilingSymbolTableSymbol);
                    break;
                case 3021:
                    val = Globals.TRUE;
                    break;
                case 3022:
                    val = Globals.FALSE;
                    break;
                case 3019:
                    val = Globals.TRUE;
                    break;
                case 3020:
                    // User-package counterpart of label 3030: the profiler block name comes from
                    // GetUserPackageFunctorName.
                    val = (MUtils.theexecuting(new Compound(SymbolTableAtoms.StartBlockSymbol, Compound.nil), env.lookupVariable(SymbolTableAtoms.ProfilerSymbol)).apply(((GetUserPackageFunctorName(env, globals)).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals));
                    break;
                case 3017:
                    val = Globals.FALSE;
                    break;
                case 3018:
                    val = env.lookupVariable(SymbolTableAtoms.IsProfilingSymbolTableSymbol);
                    break;
            }
            ;
            return val;
        }
        /// <summary>
        /// Accepts exactly one argument and binds it to PackageNameSymbol in a fresh frame. An
        /// empty list, or a list of two or more, yields the empty stream, which apply treats as an
        /// arity mismatch.
        /// </summary>
        public Flowable BindLibraryPackageArgs(Compound exp, Environment env, Globals globals)
        {
            Frame aFrame = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                aFrame = aFrame.addBinding(new Binding(SymbolTableAtoms.PackageNameSymbol, ((Flowable)exp.car)));
                return aFrame;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Writes a debug line made of the library-package query text and the package name. It then
        /// passes the symbol-table manager and the package name to the function bound to
        /// IsLibrarySymbol and compares the answer with ZeroInteger. Labels 3038 and 3037 turn that
        /// comparison into FALSE or TRUE, and the boolean is passed through WriteDebug, whose
        /// result is returned.
        /// </summary>
        public Flowable IsLibraryPackageBody(Environment env, Globals globals)
        {
            // forceAllSolutions evaluates the debug stream here, so the message is emitted before
            // the query below runs.
            env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol).apply((env.lookupVariable(SymbolTableAtoms.StringAppendSymbol).apply(((Sexp)QueryAtoms.IsLibraryPackageQuery).cross((InternalFunction)Compound.consFunc, ((env.lookupVariable(SymbolTableAtoms.PackageNameSymbol)).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil))), null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals).forceAllSolutions();
            return env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol).apply((env.lookupVariable(SymbolTableAtoms.EqualSymbol).apply((env.lookupVariable(SymbolTableAtoms.IsLibrarySymbol).apply((env.lookupVariable(SymbolTableAtoms.StManagerSymbol).cross((InternalFunction)Compound.consFunc, ((env.lookupVariable(SymbolTableAtoms.PackageNameSymbol)).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)))), null, globals).cross((InternalFunction)Compound.consFunc, ((Sexp)QueryAtoms.ZeroInteger).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil))), null, globals).flatmap((InternalFunction)new ifinternalfunction(3038, 3037, (Ifable)this, env, globals)).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals);
        }
        /// <summary>
        /// Same single-argument rule as BindLibraryPackageArgs, but the argument is bound to
        /// ImportNameSymbol.
        /// </summary>
        public Flowable BindSystemImportArgs(Compound exp, Environment env, Globals globals)
        {
            Frame aFrame = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                aFrame = aFrame.addBinding(new Binding(SymbolTableAtoms.ImportNameSymbol, ((Flowable)exp.car)));
                return aFrame;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Runs IsSystemImportBody inside an optional profiler block. The first chain tests
        /// IsProfilingSymbol, then, through label 3028, IsProfilingSymbolTableSymbol; labels
        /// 3030/3029 either start a block named after the import or just yield TRUE. The body's
        /// value is stored in ProfilerResultSymbol so that the finish step can be forced before the
        /// value is returned.
        /// </summary>
        public Flowable IsSystemImportProfiled(Environment env, Globals globals)
        {
            (env.lookupVariable(SymbolTableAtoms.IsProfilingSymbol).flatmap((InternalFunction)new ifinternalfunction(3028, 3027, (Ifable)this, env, globals)).flatmap((InternalFunction)new ifinternalfunction(3030, 3029, (Ifable)this, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTableAtoms.ProfilerResultSymbol, IsSystemImportBody(env, globals))).forceAllSolutions();
            // The same two-flag gate, read again after the body has run, ending in label 3036's
            // finish-block call or label 3035's TRUE.
            env.lookupVariable(SymbolTableAtoms.IsProfilingSymbol).flatmap((InternalFunction)new ifinternalfunction(3034, 3033, (Ifable)this, env, globals)).flatmap((InternalFunction)new ifinternalfunction(3036, 3035, (Ifable)this, env, globals)).forceAllSolutions();
            // Reads the stored result back from the environment; by now the finish step has
            // already been forced.
            return env.lookupVariable(SymbolTableAtoms.ProfilerResultSymbol);
        }
        /// <summary>
        /// Writes a debug line with the system-import query text and the import name. It then
        /// passes the symbol-table manager and the import name to the function bound to
        /// IsSystemImportSymbol. Labels 3032/3031 map the comparison of that answer with
        /// ZeroInteger to FALSE or TRUE, and the value goes through WriteDebug before being
        /// returned.
        /// </summary>
        public Flowable IsSystemImportBody(Environment env, Globals globals)
        {
            env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol).apply((env.lookupVariable(SymbolTableAtoms.StringAppendSymbol).apply(((Sexp)QueryAtoms.IsSystemImportQuery).cross((InternalFunction)Compound.consFunc, ((env.lookupVariable(SymbolTableAtoms.ImportNameSymbol)).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil))), null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals).forceAllSolutions();
            return env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol).apply((env.lookupVariable(SymbolTableAtoms.EqualSymbol).apply((env.lookupVariable(SymbolTableAtoms.IsSystemImportSymbol).apply((env.lookupVariable(SymbolTableAtoms.StManagerSymbol).cross((InternalFunction)Compound.consFunc, ((env.lookupVariable(SymbolTableAtoms.ImportNameSymbol)).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)))), null, globals).cross((InternalFunction)Compound.consFunc, ((Sexp)QueryAtoms.ZeroInteger).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil))), null, globals).flatmap((InternalFunction)new ifinternalfunction(3032, 3031, (Ifable)this, env, globals)).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals);
        }
        /// <summary>
        /// Builds the profiler block name for a system import. If the formatted text matches the
        /// pattern quote, opening, functor, space, parameters, closing, the String function is
        /// applied to the functor characters; any other value of sx is returned as it is through
        /// the X binding.
        /// </summary>
        public Flowable GetSystemImportFunctorName(Environment env, Globals globals)
        {
            // Format is applied to nil, the TildeAString control value and a quoted list of
            // IsSystemImportStSymbol and ImportNameSymbol; only the head of its result is kept.
            Sexp sx = (env.lookupVariable(SymbolTableAtoms.FormatSymbol).apply(((Compound.nil).cross((InternalFunction)Compound.consFunc, ((QueryAtoms.TildeAString).cross((InternalFunction)Compound.consFunc, ((new QuotedAtom(new Compound(SymbolTableAtoms.IsSystemImportStSymbol, new Compound(SymbolTableAtoms.ImportNameSymbol, Compound.nil))))).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil))))), null, globals).getHead());
            Flowable result = null;
            Frame cframe = PairFrame.nil;
            // The match result is a stream of frames, and only its head is used below, so
            // alternative matches found by backtracking are not forced here.
            if ((result = MatchSystemImportString(sx, cframe, env, globals)) != KStream.theEmptyStream)
            {
                // Adjoining the first matching frame makes FunctorCharsSymbol and
                // FunctionParamsCharsSymbol visible to the lookups below.
                env = env.adjoin((Frame)result.getHead());
                // appendFunc splices the functor segment into the argument list instead of
                // wrapping it with consFunc, so its characters become the separate arguments of
                // the String function.
                return env.lookupVariable(SymbolTableAtoms.StringSymbol).apply((env.lookupVariable(SymbolTableAtoms.FunctorCharsSymbol).cross((InternalFunction)Compound.appendFunc, (Flowable)Compound.nil)), null, globals);
            }
            else if ((result = BindSystemImportExpression(sx, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                // Fallback for text that does not match: BindSystemImportExpression always returns
                // a frame binding X, so sx itself is returned.
                env = env.adjoin((Frame)result.getHead());
                return env.lookupVariable(SymbolTableAtoms.XSymbol);
            }
            return Globals.FALSE;
        }
        /// <summary>
        /// Has no failure case, which makes it the catch-all alternative in
        /// GetSystemImportFunctorName.
        /// </summary>
        public Flowable BindSystemImportExpression(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolTableAtoms.XSymbol, ((Flowable)expr)));
            return cframe;
        }
        /// <summary>
        /// Matcher entry: only a StringAtom is turned into its character list and matched, and
        /// every other value gives the empty stream.
        /// </summary>
        public Flowable MatchSystemImportString(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is StringAtom)
                return MatchSystemImportChars((((StringAtom)exp).toCharList()), cframe, env, globals);
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Requires QueryAtoms.QuoteChar first and an opening character second. Each frame from
        /// MatchSystemImportOpening is passed by continuation label 9 to MatchSystemImportFunctor,
        /// together with the characters after the opening. A list that ends before the opening
        /// character fails.
        /// </summary>
        public Flowable MatchSystemImportChars(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && (exp.car).equalp(QueryAtoms.QuoteChar))
                exp = exp.cdr;
            else
                return KStream.theEmptyStream;
            if (exp != Compound.nil)
            {
                // flatmap runs label 9 once per opening frame, handing that frame in as arg.
                return ((MatchSystemImportOpening(exp.car, cframe, env, globals)).flatmap((InternalFunction)new GenericInternalFunction(this, 9, new object[] { exp.cdr, env, globals })));
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Starts a zero-length functor segment; iseg and exp are the same list at this point.
        /// </summary>
        public Flowable MatchSystemImportFunctor(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchSystemImportFunctorSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Consumes exactly one QueryAtoms.SpaceChar and starts the parameters segment right after
        /// it; any other character, or an empty list, fails.
        /// </summary>
        public Flowable MatchSystemImportSpace(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && (exp.car).equalp(QueryAtoms.SpaceChar))
                exp = exp.cdr;
            else
                return KStream.theEmptyStream;
            return MatchSystemImportParamsSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Finds the parameters: the span from iseg up to the last character, which must be a
        /// closing character. segatom is bound to FunctionParamsCharsSymbol before the loop, and
        /// its end moves with exp, so a successful frame sees the span that ends just before the
        /// closing character. Example: for a b) the loop fails at a, the space and b, then succeeds
        /// at the closing paren, leaving the segment a b.
        /// </summary>
        public Flowable MatchSystemImportParamsSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Keeps the frame without the segment binding, so a resumed search rebinds from it
            // instead of stacking bindings.
            Frame oFrame = cframe;
            Flowable res = null;
            SegmentAtom segatom = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolTableAtoms.FunctionParamsCharsSymbol, ((Flowable)segatom)));
            // The increment advances exp and then moves the segment end to it, so inside the loop
            // the segment spans iseg up to, but not including, exp.
            for (; exp != Compound.nil; exp = exp.cdr, segatom.setEnd(exp))
            {
                if ((res = MatchSystemImportLastChar(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    // The match is interleaved with a lazy promise (label 7) that resumes one
                    // character further on from the same iseg and oFrame. Because LastChar
                    // succeeds only on the final cell, that resumed search starts at nil and
                    // yields nothing.
                    return ((res).interleave((Forzable)new GenericPromise(this, 7, new object[] { exp, iseg, oFrame, env, globals })));
                }
            }
            // Reached with exp at nil, where MatchSystemImportLastChar fails, so an exhausted list
            // yields the empty stream.
            return MatchSystemImportLastChar(exp, cframe, env, globals);
        }
        /// <summary>
        /// Succeeds only on a one-element list, which forces the closing character to be the last
        /// character of the text.
        /// </summary>
        public Flowable MatchSystemImportLastChar(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return MatchSystemImportClosing(exp.car, cframe, env, globals);
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// The close-paren test runs now, and the close-bracket test (label 6) waits in a promise
        /// interleaved after it. The closing kind is tested on its own, whichever opening character
        /// matched.
        /// </summary>
        public Flowable MatchSystemImportClosing(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame oFrame = cframe;
            Flowable res = null;
            res = MatchSystemImportCloseParen(exp, cframe, env, globals);
            return ((res).interleave((Forzable)new GenericPromise(this, 6, new object[] { exp, oFrame, env, globals })));
        }
        /// <summary>
        /// The frame itself is the single solution when exp equals QueryAtoms.CloseBracketChar;
        /// otherwise there are none.
        /// </summary>
        public Flowable MatchSystemImportCloseBracket(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp.equalp(QueryAtoms.CloseBracketChar)))
                return KStream.theEmptyStream;
            else
                return cframe;
        }
        public Flowable MatchSystemImportCloseParen(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp.equalp(QueryAtoms.CloseParenChar)))
                return KStream.theEmptyStream;
            else
                return cframe;
        }
        /// <summary>
        /// Tries the open-paren test first and the deferred open-bracket test (label 5) second;
        /// either one yields the unchanged frame.
        /// </summary>
        public Flowable MatchSystemImportOpening(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame oFrame = cframe;
            Flowable res = null;
            res = MatchSystemImportOpenParen(exp, cframe, env, globals);
            return ((res).interleave((Forzable)new GenericPromise(this, 5, new object[] { exp, oFrame, env, globals })));
        }
        public Flowable MatchSystemImportOpenBracket(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp.equalp(QueryAtoms.OpenBracketChar)))
                return KStream.theEmptyStream;
            else
                return cframe;
        }
        public Flowable MatchSystemImportOpenParen(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp.equalp(QueryAtoms.OpenParenChar)))
                return KStream.theEmptyStream;
            else
                return cframe;
        }
        /// <summary>
        /// Same single-argument rule as BindLibraryPackageArgs, used by the user-package closure.
        /// </summary>
        public Flowable BindUserPackageArgs(Compound exp, Environment env, Globals globals)
        {
            Frame aFrame = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                aFrame = aFrame.addBinding(new Binding(SymbolTableAtoms.PackageNameSymbol, ((Flowable)exp.car)));
                return aFrame;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Same profiler bracketing as IsSystemImportProfiled. Labels 3017–3020 run before
        /// IsUserPackageBody and labels 3023–3026 after it, and the block name comes from
        /// GetUserPackageFunctorName. The result waits in ProfilerResultSymbol until the finish
        /// step has been forced.
        /// </summary>
        public Flowable IsUserPackageProfiled(Environment env, Globals globals)
        {
            (env.lookupVariable(SymbolTableAtoms.IsProfilingSymbol).flatmap((InternalFunction)new ifinternalfunction(3018, 3017, (Ifable)this, env, globals)).flatmap((InternalFunction)new ifinternalfunction(3020, 3019, (Ifable)this, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTableAtoms.ProfilerResultSymbol, IsUserPackageBody(env, globals))).forceAllSolutions();
            env.lookupVariable(SymbolTableAtoms.IsProfilingSymbol).flatmap((InternalFunction)new ifinternalfunction(3024, 3023, (Ifable)this, env, globals)).flatmap((InternalFunction)new ifinternalfunction(3026, 3025, (Ifable)this, env, globals)).forceAllSolutions();
            return env.lookupVariable(SymbolTableAtoms.ProfilerResultSymbol);
        }
        /// <summary>
        /// Mirrors IsSystemImportBody using the user-package query text, IsUserPackageSymbol and
        /// PackageNameSymbol; labels 3022/3021 map the comparison with zero to FALSE or TRUE.
        /// </summary>
        public Flowable IsUserPackageBody(Environment env, Globals globals)
        {
            env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol).apply(((env.lookupVariable(SymbolTableAtoms.StringAppendSymbol)).apply(((Sexp)QueryAtoms.IsUserPackageQuery).cross((InternalFunction)Compound.consFunc, ((env.lookupVariable(SymbolTableAtoms.PackageNameSymbol)).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil))), null, globals)).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).forceAllSolutions();
            return env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol).apply(((env.lookupVariable(SymbolTableAtoms.EqualSymbol)).apply(((env.lookupVariable(SymbolTableAtoms.IsUserPackageSymbol)).apply(((env.lookupVariable(SymbolTableAtoms.StManagerSymbol)).cross((InternalFunction)Compound.consFunc, ((env.lookupVariable(SymbolTableAtoms.PackageNameSymbol)).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)))), null, globals)).cross((InternalFunction)Compound.consFunc, ((Sexp)QueryAtoms.ZeroInteger).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals)).flatmap((InternalFunction)new ifinternalfunction(3022, 3021, (Ifable)this, env, globals)).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals);
        }
        /// <summary>
        /// Same name extraction as GetSystemImportFunctorName, formatting a quoted list of
        /// IsUserPackageStSymbol and PackageNameSymbol and matching it with the user-package
        /// matcher.
        /// </summary>
        public Flowable GetUserPackageFunctorName(Environment env, Globals globals)
        {
            Sexp sx = (env.lookupVariable(SymbolTableAtoms.FormatSymbol).apply(((Compound.nil).cross((InternalFunction)Compound.consFunc, ((QueryAtoms.TildeAString).cross((InternalFunction)Compound.consFunc, ((new QuotedAtom(new Compound(SymbolTableAtoms.IsUserPackageStSymbol, new Compound(SymbolTableAtoms.PackageNameSymbol, Compound.nil))))).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil))))), null, globals).getHead());
            Flowable result = null;
            Frame cframe = PairFrame.nil;
            if ((result = MatchUserPackageString(sx, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)result.getHead());
                return env.lookupVariable(SymbolTableAtoms.StringSymbol).apply((env.lookupVariable(SymbolTableAtoms.FunctorCharsSymbol).cross((InternalFunction)Compound.appendFunc, (Flowable)Compound.nil)), null, globals);
            }
            else if ((result = BindUserPackageExpression(sx, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)result.getHead());
                return env.lookupVariable(SymbolTableAtoms.XSymbol);
            }
            return Globals.FALSE;
        }
        /// <summary>
        /// Always returns a frame binding X, the fallback alternative for text that does not match.
        /// </summary>
        public Flowable BindUserPackageExpression(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolTableAtoms.XSymbol, ((Flowable)expr)));
            return cframe;
        }
        /// <summary>
        /// Only a StringAtom is matched; every other value gives the empty stream.
        /// </summary>
        public Flowable MatchUserPackageString(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is StringAtom)
                return MatchUserPackageChars(((StringAtom)exp).toCharList(), cframe, env, globals);
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Same quote-then-opening rule as MatchSystemImportChars; continuation label 4 hands each
        /// opening frame to MatchUserPackageFunctor.
        /// </summary>
        public Flowable MatchUserPackageChars(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && (exp.car).equalp(QueryAtoms.QuoteChar))
                exp = exp.cdr;
            else
                return KStream.theEmptyStream;
            if (exp != Compound.nil)
            {
                return ((MatchUserPackageOpening(exp.car, cframe, env, globals)).flatmap((InternalFunction)new GenericInternalFunction(this, 4, new object[] { exp.cdr, env, globals })));
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Begins the functor segment with zero length at the first character after the opening.
        /// </summary>
        public Flowable MatchUserPackageFunctor(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchUserPackageFunctorSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Finds the functor: the shortest span from iseg whose next character is a space followed
        /// by valid parameters and a closing character. Example: for f a b) the loop fails at f and
        /// succeeds at the following space with FunctorChars f and parameters a b. Label 3 can
        /// later resume at a and yield FunctorChars f a with parameters b.
        /// </summary>
        public Flowable MatchUserPackageFunctorSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame oFrame = cframe;
            Flowable res = null;
            SegmentAtom segatom = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolTableAtoms.FunctorCharsSymbol, ((Flowable)segatom)));
            // As in the parameters loop, the bound segment spans iseg up to, but not including,
            // exp.
            for (; exp != Compound.nil; exp = exp.cdr, segatom.setEnd(exp))
            {
                // Succeeds only when the current character is a space and the rest parses as
                // parameters plus a closing character.
                if ((res = MatchUserPackageSpace(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    // Label 3 resumes at exp.cdr with the original iseg and oFrame, so later
                    // solutions use longer functor spans that contain this space.
                    return ((res).interleave((Forzable)new GenericPromise(this, 3, new object[] { exp, iseg, oFrame, env, globals })));
                }
            }
            // exp is nil here and the space test fails, so text without a usable space gives no
            // match.
            return MatchUserPackageSpace(exp, cframe, env, globals);
        }
        /// <summary>
        /// A single space separates the functor from the parameters; it belongs to neither segment.
        /// </summary>
        public Flowable MatchUserPackageSpace(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && (exp.car).equalp(QueryAtoms.SpaceChar))
                exp = exp.cdr;
            else
                return KStream.theEmptyStream;
            return MatchUserPackageParamsSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Same as MatchSystemImportParamsSegment, with label 2 resuming the search one character
        /// later.
        /// </summary>
        public Flowable MatchUserPackageParamsSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame oFrame = cframe;
            Flowable res = null;
            SegmentAtom segatom = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolTableAtoms.FunctionParamsCharsSymbol, ((Flowable)segatom)));
            for (; exp != Compound.nil; exp = exp.cdr, segatom.setEnd(exp))
            {
                if ((res = MatchUserPackageLastChar(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    return ((res).interleave((Forzable)new GenericPromise(this, 2, new object[] { exp, iseg, oFrame, env, globals })));
                }
            }
            return MatchUserPackageLastChar(exp, cframe, env, globals);
        }
        /// <summary>
        /// The closing character has to be the final one, as in the system-import matcher.
        /// </summary>
        public Flowable MatchUserPackageLastChar(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return MatchUserPackageClosing(exp.car, cframe, env, globals);
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Close paren is tested now and close bracket (label 1) later, through an interleaved
        /// promise.
        /// </summary>
        public Flowable MatchUserPackageClosing(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame oFrame = cframe;
            Flowable res = null;
            res = MatchUserPackageCloseParen(exp, cframe, env, globals);
            return ((res).interleave((Forzable)new GenericPromise(this, 1, new object[] { exp, oFrame, env, globals })));
        }
        public Flowable MatchUserPackageCloseBracket(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp.equalp(QueryAtoms.CloseBracketChar)))
                return KStream.theEmptyStream;
            else
                return cframe;
        }
        public Flowable MatchUserPackageCloseParen(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp.equalp(QueryAtoms.CloseParenChar)))
                return KStream.theEmptyStream;
            else
                return cframe;
        }
        /// <summary>
        /// Open paren is tested now and open bracket (label 0) later, through an interleaved
        /// promise.
        /// </summary>
        public Flowable MatchUserPackageOpening(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame oFrame = cframe;
            Flowable res = null;
            res = MatchUserPackageOpenParen(exp, cframe, env, globals);
            return ((res).interleave((Forzable)new GenericPromise(this, 0, new object[] { exp, oFrame, env, globals })));
        }
        public Flowable MatchUserPackageOpenBracket(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp.equalp(QueryAtoms.OpenBracketChar)))
                return KStream.theEmptyStream;
            else
                return cframe;
        }
        public Flowable MatchUserPackageOpenParen(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp.equalp(QueryAtoms.OpenParenChar)))
                return KStream.theEmptyStream;
            else
                return cframe;
        }
        /// <summary>
        /// Single-argument rule for the startup-module closure, binding ModuleNameSymbol.
        /// </summary>
        public Flowable BindModuleNameArgs(Compound exp, Environment env, Globals globals)
        {
            Frame aFrame = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                aFrame = aFrame.addBinding(new Binding(SymbolTableAtoms.ModuleNameSymbol, ((Flowable)exp.car)));
                return aFrame;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Writes a debug line from SetMainModulePrefix and the module name. It then calls the
        /// function bound to GetProjectSymbol with no arguments and passes the returned project and
        /// the module name to the function bound to SetStartupModuleSymbol. That result goes
        /// through WriteDebug and is returned.
        /// </summary>
        public Flowable SetMainModuleBody(Environment env, Globals globals)
        {
            env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol).apply((env.lookupVariable(SymbolTableAtoms.StringAppendSymbol).apply(((Sexp)QueryAtoms.SetMainModulePrefix).cross((InternalFunction)Compound.consFunc, ((env.lookupVariable(SymbolTableAtoms.ModuleNameSymbol)).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil))), null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals).forceAllSolutions();
            return env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol).apply((env.lookupVariable(SymbolTableAtoms.SetStartupModuleSymbol).apply(((env.lookupVariable(SymbolTableAtoms.GetProjectSymbol)).apply(Compound.nil, null, globals)).cross((InternalFunction)Compound.consFunc, ((env.lookupVariable(SymbolTableAtoms.ModuleNameSymbol)).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil))), null, globals)).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals);
        }
        /// <summary>
        /// closureid picks the argument binder and body, and the body sees the captured environment
        /// extended with the new frame. When binding fails because there is not exactly one
        /// argument, exp decides the outcome: CallXOperatorSymbol gives no solutions, another
        /// symbol is returned as it is, and any other value raises UnknownErrorException, using the
        /// fixed message when exp is null.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null; Flowable lexenv = null;
            switch (closureid)
            {
                // The library-package check is the only one of the three checks that is not
                // wrapped in profiler calls.
                case 3:
                    lexenv = BindLibraryPackageArgs(args, env, globals);
                    if (lexenv != KStream.theEmptyStream)
                        result = IsLibraryPackageBody(env.adjoin((Frame)lexenv.getHead()), globals);
                    break;
                case 2:
                    lexenv = BindSystemImportArgs(args, env, globals);
                    if (lexenv != KStream.theEmptyStream)
                        result = IsSystemImportProfiled(env.adjoin((Frame)lexenv.getHead()), globals);
                    break;
                case 1:
                    lexenv = BindUserPackageArgs(args, env, globals);
                    if (lexenv != KStream.theEmptyStream)
                        result = IsUserPackageProfiled(env.adjoin((Frame)lexenv.getHead()), globals);
                    break;
                case 0:
                    lexenv = BindModuleNameArgs(args, env, globals);
                    if (lexenv != KStream.theEmptyStream)
                        result = SetMainModuleBody(env.adjoin((Frame)lexenv.getHead()), globals);
                    break;
            }
            if (lexenv == KStream.theEmptyStream)
                if (exp == SymbolTableAtoms.CallXOperatorSymbol)
                    result = KStream.theEmptyStream;
                else if (exp is SymbolAtom)
                    result = exp;
                else
                    throw new UnknownErrorException((exp == null) ? "Out of the language" : exp.ToString());
            return result;
        }
        /// <summary>
        /// Dispatches continuations created in this class as GenericPromise or
        /// GenericInternalFunction objects. Labels 0–4 serve the user-package matcher and 5–9 the
        /// system-import matcher. Promise labels take their frame from state, while flatmap labels
        /// 4 and 9 take it from arg, the frame produced by the opening match.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable val = null;
            switch (label)
            {
                case 0:
                    val = MatchUserPackageOpenBracket(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));
                    break;
                case 1:
                    val = MatchUserPackageCloseBracket(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));
                    break;
                // Labels 2 and 3, like 7 and 8 below, pass state[0].cdr, so the resumed search
                // starts one character past the cell where the earlier solution stopped.
                case 2:
                    val = MatchUserPackageParamsSegment(((Compound)state[0]).cdr, ((Compound)state[1]), ((Frame)state[2]), ((Environment)state[3]), ((Globals)state[4]));
                    break;
                case 3:
                    val = MatchUserPackageFunctorSegment(((Compound)state[0]).cdr, ((Compound)state[1]), ((Frame)state[2]), ((Environment)state[3]), ((Globals)state[4]));
                    break;
                case 4:
                    val = MatchUserPackageFunctor(((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
                    break;
                case 5:
                    val = MatchSystemImportOpenBracket(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));
                    break;
                case 6:
                    val = MatchSystemImportCloseBracket(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));
                    break;
                case 7:
                    val = MatchSystemImportParamsSegment(((Compound)state[0]).cdr, ((Compound)state[1]), ((Frame)state[2]), ((Environment)state[3]), ((Globals)state[4]));
                    break;
                case 8:
                    val = MatchSystemImportFunctorSegment(((Compound)state[0]).cdr, ((Compound)state[1]), ((Frame)state[2]), ((Environment)state[3]), ((Globals)state[4]));
                    break;
                case 9:
                    val = MatchSystemImportFunctor(((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
                    break;
            }
            ;
            return val;
        }
        /// <summary>
        /// System-import copy of MatchUserPackageFunctorSegment; it binds FunctorCharsSymbol and
        /// resumes through label 8.
        /// </summary>
        public Flowable MatchSystemImportFunctorSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame oFrame = cframe;
            Flowable res = null;
            // Created afresh on each call, so every resumed search has its own segment object
            // instead of one shared with an earlier solution's frame.
            SegmentAtom segatom = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolTableAtoms.FunctorCharsSymbol, ((Flowable)segatom)));
            for (; exp != Compound.nil; exp = exp.cdr, segatom.setEnd(exp))
            {
                if ((res = MatchSystemImportSpace(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    // Backtracking point: an earlier space is tried first, and longer functor
                    // spans are produced only when the promise is forced.
                    return ((res).interleave((Forzable)new GenericPromise(this, 8, new object[] { exp, iseg, oFrame, env, globals })));
                }
            }
            return MatchSystemImportSpace(exp, cframe, env, globals);
        }
        /// <summary>
        /// Selects the body run by apply: 3 checks a library package, 2 a system import, 1 a user
        /// package, and 0 sets the startup module.
        /// </summary>
        private int closureid = 0;
        /// <summary>
        /// The captured environment goes to the base class, and apply extends that env on every
        /// call instead of replacing it.
        /// </summary>
        public FileStream(int cid, Environment env, Globals globals) : base(env)
        {
            closureid = cid;
        }
    }
}
