/*
 * Decides whether the current statement has a particular field-declaration shape by matching an
 * s-expression against a nested pattern and building a frame of bindings. The pattern is a
 * FieldsDecl whose first argument is a Modifiers list containing a no-argument Static form. It is
 * followed by a type, then a list of declarations, one of which is a FieldDecl whose last item is
 * a NewOperator wrapping a DollarAnonymousClass. Each Match method returns either a frame, used as
 * a single result, or the shared empty stream on failure. Segment matchers return the first
 * success interleaved with a promise that can resume the search later.
 */
using System;


using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;


namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__ofx_dbmmt_norrerex
{
    public partial class MatchClosure : ClosureAtom
    {
        /// <summary>
        /// Succeeds with the incoming frame only when nothing is left to match, that is, when exp
        /// is the nil list.
        /// </summary>
        public Flowable MatchEmptyRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {

            if ((Object)exp == (Object)Compound.nil) return cframe; else return KStream.theEmptyStream;

        }
        /// <summary>
        /// A symbolic argument throws. FALSE triggers a match attempt on the current statement
        /// whose result is fed into continuation 6. Any other constant is returned unchanged.
        /// </summary>
        public Flowable EvaluateCondition(Sexp arg, Environment env, Globals globals)
        {

            if (arg.symbolicP()) throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            else
                if ((Object)arg == (Object)Globals.FALSE)
                {


                    return MatchCurrentStatement(env, globals).flatmap(new GenericInternalFunction(this, 6, new Object[] { env, globals }));


                }
                else return arg;

        }
        /// <summary>
        /// Tries the field-declaration pattern first and reports TRUE if it matches. Otherwise it
        /// falls back to MatchAny, which cannot fail, so every other statement yields FALSE.
        /// </summary>
        public Flowable MatchCurrentStatement(Environment env, Globals globals)
        {
            // Matches the head of the value bound to the current-statement symbol, starting from
            // an empty frame.
            Sexp conditions = env.lookupVariable(TranslationSymbols.CurrentStatementSymbol).getHead();
            Flowable resultStream = null;

            //** Apply matching rule
            resultStream = MatchFieldsDecl(conditions, PairFrame.nil, env, globals);
            // Failure is detected by reference identity with the shared empty stream, so matchers
            // must return that exact instance to signal no match.
            if ((Object)resultStream != (Object)KStream.theEmptyStream)
            {
                // Only the first frame of the result stream is adjoined. The extended environment
                // is assigned to the local parameter.
                env = env.adjoin((Frame)resultStream.getHead());
                return Globals.TRUE;
            }

            //** Apply matching rule
            resultStream = MatchAny(conditions, PairFrame.nil, env, globals);
            if ((Object)resultStream != (Object)KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)resultStream.getHead());
                return Globals.FALSE;
            }

            // Redex didn't match with any rules
            return Globals.FALSE;

        }
        /// <summary>
        /// Wildcard rule: accepts any expression and returns the frame unchanged.
        /// </summary>
        public Flowable MatchAny(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        public Flowable MatchFieldsDecl(Sexp exp, Frame cframe, Environment env, Globals globals)
        {

            // The functor check is treated as a non-match when it returns null. Otherwise the
            // result is a compound whose cdr holds the form's arguments.
            if ((Object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.FieldsDeclSymbol)) != null) return MatchFieldsDeclArgs(((Compound)exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;


        }
        /// <summary>
        /// The first argument must match the Modifiers pattern. Each resulting frame is then
        /// passed, with the remaining arguments, to continuation 5.
        /// </summary>
        public Flowable MatchFieldsDeclArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((Object)exp != (Object)Compound.nil)

                return MatchModifiers(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 5, new Object[] { exp.cdr, env, globals }));
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Binds the first remaining element to the type symbol without checking it. The rest of
        /// the list is then searched for declarations. An empty list fails.
        /// </summary>
        public Flowable MatchTypeAndDecls(Compound exp, Frame cframe, Environment env, Globals globals)
        {

            if ((Object)exp != (Object)Compound.nil)
            {
                //** Make binding for var list
                cframe = cframe.addBinding(new Binding(TranslationSymbols.TypeAltSymbol, exp.car));

                // Update exp temp
                exp = exp.cdr;
            }
            else return KStream.theEmptyStream;

            // Both segment start and scan position begin at the first declaration, so the leading
            // segment starts out empty.
            return MatchDeclsSegment(exp, exp, cframe, env, globals);

        }
        /// <summary>
        /// Finds a prefix segment of declarations followed by a matching FieldDecl. For (a b c) it
        /// binds the segment as empty and tries a, then binds (a) and tries b, and so on.
        /// </summary>
        public Flowable MatchDeclsSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame updframe = cframe;
            Flowable resultStream;
            // The segment's end is moved with setEnd on each iteration. The binding added below
            // holds this same object, so it shows the current prefix during each head attempt.
            SegmentAtom rseg = new SegmentAtom(iseg, exp);

            // updframe keeps the frame reference from before this binding, and that is the frame
            // handed to the resuming promise.
            cframe = cframe.addBinding(new Binding(TranslationSymbols.DeclsAlt1Symbol, rseg));
            // Returns on the first position where the head matches. Promise 4 captures that
            // position so later alternatives can be produced lazily through interleave.
            for (; (Object)exp != (Object)Compound.nil; exp = exp.cdr, rseg.setEnd(exp))
                if ((Object)(resultStream = MatchDeclsHead(exp, cframe, env, globals)) != (Object)KStream.theEmptyStream)

                    return resultStream.interleave(new GenericPromise(this, 4, new Object[] { exp, iseg, updframe, env, globals }));
            // After the loop exp is nil, and MatchDeclsHead returns the empty stream for nil, so
            // this reports failure.
            return MatchDeclsHead(exp, cframe, env, globals);

        }
        /// <summary>
        /// Requires a FieldDecl at the current position, then passes the remaining declarations to
        /// continuation 3.
        /// </summary>
        public Flowable MatchDeclsHead(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((Object)exp != (Object)Compound.nil)

                return MatchFieldDecl(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, new Object[] { exp.cdr, env, globals }));
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Accepts whatever declarations follow the matched FieldDecl, binding them all as the
        /// second declaration segment. It never fails.
        /// </summary>
        public Flowable MatchDeclsRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindDeclsRest(exp, exp, cframe, env, globals);
        }
        public Flowable BindDeclsRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(TranslationSymbols.DeclsAlt2Symbol, new SegmentAtom(exp, Compound.nil)));
        }
        public Flowable MatchFieldDecl(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((Object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.FieldDeclSymbol)) != null) return MatchFieldDeclArgs(((Compound)exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }
        public Flowable MatchFieldDeclArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchFieldContentsSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Splits the FieldDecl contents into a leading segment and a final element. The tail test
        /// only succeeds when exactly one element remains.
        /// </summary>
        public Flowable MatchFieldContentsSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame updframe = cframe;
            Flowable resultStream;
            SegmentAtom rseg = new SegmentAtom(iseg, exp);

            cframe = cframe.addBinding(new Binding(TranslationSymbols.FieldContentsAltSymbol, rseg));
            for (; (Object)exp != (Object)Compound.nil; exp = exp.cdr, rseg.setEnd(exp))
                if ((Object)(resultStream = MatchFieldContentsTail(exp, cframe, env, globals)) != (Object)KStream.theEmptyStream)

                    return resultStream.interleave(new GenericPromise(this, 2, new Object[] { exp, iseg, updframe, env, globals }));
            // exp is nil here, and the tail matcher rejects nil, so this returns the empty stream.
            return MatchFieldContentsTail(exp, cframe, env, globals);
        }
        /// <summary>
        /// Succeeds only on a one-element list whose element is a NewOperator form, which forces
        /// the NewOperator to be the last item.
        /// </summary>
        public Flowable MatchFieldContentsTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((Object)exp != (Object)Compound.nil && (Object)exp.cdr == (Object)Compound.nil)

                return MatchNewOperator(exp.car, cframe, env, globals);
            else return KStream.theEmptyStream;
        }
        public Flowable MatchNewOperator(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((Object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.NewOperatorSymbol)) != null) return MatchNewOperatorArgs(((Compound)exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Requires at least two arguments. The first is bound to the call symbol, and exactly one
        /// more must follow and be a DollarAnonymousClass form.
        /// </summary>
        public Flowable MatchNewOperatorArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {

            if ((Object)exp != (Object)Compound.nil)
            {
                //** Make binding for var list
                cframe = cframe.addBinding(new Binding(TranslationSymbols.CallAltSymbol, exp.car));

                // Update exp temp
                exp = exp.cdr;
            }
            else return KStream.theEmptyStream;

            if ((Object)exp != (Object)Compound.nil && (Object)exp.cdr == (Object)Compound.nil) //list-head(l, 1)
                return MatchDollarAnonymousClass(exp.car, cframe, env, globals);
            else return KStream.theEmptyStream;

        }
        public Flowable MatchDollarAnonymousClass(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((Object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.DollarAnonymousClassSymbol)) != null) return MatchDollarAnonymousClassArgs(((Compound)exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }
        public Flowable MatchDollarAnonymousClassArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindAnonymousContent(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds every argument of the DollarAnonymousClass form as one segment from exp to nil.
        /// Any argument list, including an empty one, succeeds.
        /// </summary>
        public Flowable BindAnonymousContent(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(TranslationSymbols.AnonymousContentAltSymbol, new SegmentAtom(exp, Compound.nil)));
        }
        public Flowable MatchModifiers(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((Object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.ModifiersSymbol)) != null) return MatchModifiersArgs(((Compound)exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }
        public Flowable MatchModifiersArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchModifiersSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Same prefix search as the declaration segment, applied to modifiers. It looks for the
        /// first Static form, binds the modifiers before it to the first segment symbol, and uses
        /// promise 1 to resume.
        /// </summary>
        public Flowable MatchModifiersSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame updframe = cframe;
            Flowable resultStream;
            SegmentAtom rseg = new SegmentAtom(iseg, exp);

            cframe = cframe.addBinding(new Binding(TranslationSymbols.Segment1Symbol, rseg));
            for (; (Object)exp != (Object)Compound.nil; exp = exp.cdr, rseg.setEnd(exp))
                if ((Object)(resultStream = MatchModifiersHead(exp, cframe, env, globals)) != (Object)KStream.theEmptyStream)

                    return resultStream.interleave(new GenericPromise(this, 1, new Object[] { exp, iseg, updframe, env, globals }));
            return MatchModifiersHead(exp, cframe, env, globals);
        }
        /// <summary>
        /// The element at the current position must be a Static form. The modifiers after it go to
        /// continuation 0.
        /// </summary>
        public Flowable MatchModifiersHead(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((Object)exp != (Object)Compound.nil)

                return MatchStatic(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new Object[] { exp.cdr, env, globals }));
            else return KStream.theEmptyStream;
        }
        public Flowable MatchModifiersRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindModifiersRest(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds all modifiers after the matched Static form to the second segment symbol. It
        /// always succeeds.
        /// </summary>
        public Flowable BindModifiersRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(TranslationSymbols.Segment2Symbol, new SegmentAtom(exp, Compound.nil)));
        }
        public Flowable MatchStatic(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((Object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.StaticSymbol)) != null) return MatchStaticArgs(((Compound)exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Static matches only when it has no arguments. Any argument makes it fail.
        /// </summary>
        public Flowable MatchStaticArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {


            if ((Object)exp == (Object)Compound.nil) return cframe;
            else return KStream.theEmptyStream;


        }
        /// <summary>
        /// Checks the condition the same way as EvaluateCondition, except that FALSE is returned
        /// directly with no further matching.
        /// </summary>
        public Flowable CheckConditionResult(Sexp arg, Environment env, Globals globals)
        {

            if (arg.symbolicP()) throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            else
                if ((Object)arg == (Object)Globals.FALSE)
                {

                    return Globals.FALSE;

                }
                else return arg;

        }
    }
}
