/*
 * Registers a statement-pattern type in the interpreter's environment and implements its matcher
 * as a chain of lazy stream steps. Install declares the VjSwitchLabel type and binds a new
 * instance; execbody then defines the embedded-comment rules and the trans clauses. match walks a
 * list through MatchSegment, MatchSequence, MatchFunctorCall, MatchHeadBinding, MatchRestSegment
 * and MatchLastElement, adding bindings to a Frame at each step. Where a split point could yield
 * further solutions, the remaining search is wrapped in a GenericPromise or
 * GenericInternalFunction that comes back through call with a numeric label, so later splits are
 * explored only when the stream is forced. ResolveForm separately picks a result shape by testing
 * the head of CaseMarker against a fixed series of statement markers.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__gmpx_dpouspm_tubufnfout_norrerex;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__gmpx_dpouspm_tubufnfout_norrerex
{
	using StatementSymbols = Zenletia.Evaluator.FlowControlStatements.StatementSymbols;
    /// <summary>
    /// The constructor sets the inherited env, globals and type fields, but every match method
    /// takes env and globals from its own parameters instead.
    /// </summary>
    public class PatternMatcher:TypeConstructor
    {
        /// <summary>
        /// VjSwitchLabel is declared as a type before the instance is built, and the constructor
        /// then binds VjSwitchLabel as a variable to that instance. The same instance is then bound
        /// to functor, and the Flowable from that definition is returned unforced.
        /// </summary>
        public static Flowable Install(SymbolAtom functor, Environment env, Globals globals)
        {
            env.declareType(StatementSymbols.VjSwitchLabel);
            return env.defineVariable(functor, new PatternMatcher(env, globals));
        }

        public override void execbody(Environment env, Globals globals)
        {
                // InitializeRules returns the GetEmbeddedComments definition without forcing it,
                // so forcing it here completes that definition before the trans clauses are
                // defined.
                InitializeRules(env, globals).forceAllSolutions();
                // The trans clause uses ClauseClosure index 2, because indexes 0 and 1 are already
                // taken by the embedded-comment setter and getter in InitializeRules.
                env.defineVariable(StatementSymbols.TransAtom, new ClauseClosure(2, env, globals));
                // A second trans clause, for vb7 (ClauseClosure 3).
                env.defineVariable(StatementSymbols.TransAtom, new ClauseClosure(3, env, globals));
        }

        /// <summary>
        /// Defines three variables in this order: EmbeddedComments, whose value is computed
        /// immediately, then SetEmbeddedComments and GetEmbeddedComments as ClauseClosures 0 and 1.
        /// </summary>
        public Flowable InitializeRules(Environment env, Globals globals)
        {
                // ResolveForm's stream is combined by cross with appendFunc and nil, and the
                // result is passed to whatever DollarEmbeddedComments is bound to. Because the
                // define is forced here, DollarEmbeddedComments must already be defined in env
                // when this runs.
                env.defineVariable(StatementSymbols.EmbeddedComments, env
                                                     .lookupVariable(StatementSymbols.DollarEmbeddedComments)
                                                     .apply(ResolveForm(env, globals).cross(
                                                                 (InternalFunction)
                                                                 Compound.appendFunc, Compound.nil), null, globals)
                       ).forceAllSolutions();

                // This define is forced right away, while the GetEmbeddedComments define below is
                // returned for the caller to force.
                env.defineVariable(StatementSymbols.SetEmbeddedComments, new ClauseClosure(0, env, globals)).forceAllSolutions();

                return env.defineVariable(StatementSymbols.GetEmbeddedComments, new ClauseClosure(1, env, globals));
        }

        /// <summary>
        /// Tests the head of CaseMarker against fifteen matchers in a fixed order, WhileMarker
        /// first and MatchAny last, and the first matcher that does not return the empty stream
        /// wins. Each result shape starts from Segment applied to nil. Some number of those results
        /// are joined by cross with consFunc into a list ending in nil, and Segment is then applied
        /// once more to that list.
        /// </summary>
        public Flowable ResolveForm(Environment env, Globals globals)
        {
        // expr is never reassigned, so the branch chosen depends only on what CaseMarker's head is
        // when this runs.
        var expr = (Sexp)StatementSymbols.CaseMarker.getHead();
        Flowable val = null;
        // A matcher signals failure by returning the KStream.theEmptyStream object itself, so a
        // reference comparison is enough to detect it.
        if ((val = MatchKeyword14(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                // Rebinding env here means every Segment lookup in the return expression goes
                // through the environment extended with the matched frame.
                env = env.adjoin((Frame)val.getHead());
   // For WhileMarker the inner list holds two Segment(nil) results, so the value is Segment
   // applied to (Segment(nil) Segment(nil)).
   return env.lookupVariable(StatementSymbols.Segment).apply(env.lookupVariable(StatementSymbols.Segment).apply((Compound)Compound.nil, null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(StatementSymbols.Segment).apply((Compound)Compound.nil, null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals);}
        else
        if ((val = MatchKeyword13(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)val.getHead());
   // TryMarker builds a one-element inner list: Segment applied to (Segment(nil)).
   return env.lookupVariable(StatementSymbols.Segment).apply(env.lookupVariable(StatementSymbols.Segment).apply((Compound)Compound.nil, null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals);}
        else
        if ((val = MatchKeyword12(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)val.getHead());
   // CatchMarker builds the longest shape, with three Segment(nil) results in the inner list;
   // IfMarker and DoMarker build the same shape below.
   return env.lookupVariable(StatementSymbols.Segment).apply(env.lookupVariable(StatementSymbols.Segment).apply((Compound)Compound.nil, null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(StatementSymbols.Segment).apply((Compound)Compound.nil, null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(StatementSymbols.Segment).apply((Compound)Compound.nil, null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil))), null, globals);}
        else
        if ((val = MatchKeyword11(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)val.getHead());
   return env.lookupVariable(StatementSymbols.Segment).apply(env.lookupVariable(StatementSymbols.Segment).apply((Compound)Compound.nil, null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(StatementSymbols.Segment).apply((Compound)Compound.nil, null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals);}
        else
        if ((val = MatchKeyword10(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)val.getHead());
   return env.lookupVariable(StatementSymbols.Segment).apply(env.lookupVariable(StatementSymbols.Segment).apply((Compound)Compound.nil, null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(StatementSymbols.Segment).apply((Compound)Compound.nil, null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals);}
        else
        if ((val = MatchKeyword9(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)val.getHead());
   return env.lookupVariable(StatementSymbols.Segment).apply(env.lookupVariable(StatementSymbols.Segment).apply((Compound)Compound.nil, null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(StatementSymbols.Segment).apply((Compound)Compound.nil, null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(StatementSymbols.Segment).apply((Compound)Compound.nil, null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil))), null, globals);}
        else
        if ((val = MatchKeyword8(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)val.getHead());
   return env.lookupVariable(StatementSymbols.Segment).apply(env.lookupVariable(StatementSymbols.Segment).apply((Compound)Compound.nil, null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(StatementSymbols.Segment).apply((Compound)Compound.nil, null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(StatementSymbols.Segment).apply((Compound)Compound.nil, null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil))), null, globals);}
        else
        if ((val = MatchKeyword7(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)val.getHead());
   return env.lookupVariable(StatementSymbols.Segment).apply(env.lookupVariable(StatementSymbols.Segment).apply((Compound)Compound.nil, null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(StatementSymbols.Segment).apply((Compound)Compound.nil, null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals);}
        else
        if ((val = MatchKeyword6(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)val.getHead());
   return env.lookupVariable(StatementSymbols.Segment).apply(env.lookupVariable(StatementSymbols.Segment).apply((Compound)Compound.nil, null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(StatementSymbols.Segment).apply((Compound)Compound.nil, null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals);}
        else
        if ((val = MatchKeyword5(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)val.getHead());
   // CaseMarker is the one keyword with no inner list: the result is just Segment(nil).
   return env.lookupVariable(StatementSymbols.Segment).apply((Compound)Compound.nil, null, globals);}
        else
        if ((val = MatchKeyword4(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)val.getHead());
   // ClassDeclMarker, InterfaceDeclMarker, MethodDeclMarker and LabelStatementMarker all produce
   // Segment applied to a one-element list.
   return env.lookupVariable(StatementSymbols.Segment).apply(env.lookupVariable(StatementSymbols.Segment).apply((Compound)Compound.nil, null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals);}
        else
        if ((val = MatchKeyword3(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)val.getHead());
   return env.lookupVariable(StatementSymbols.Segment).apply(env.lookupVariable(StatementSymbols.Segment).apply((Compound)Compound.nil, null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals);}
        else
        if ((val = MatchKeyword2(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)val.getHead());
   return env.lookupVariable(StatementSymbols.Segment).apply(env.lookupVariable(StatementSymbols.Segment).apply((Compound)Compound.nil, null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals);}
        else
        if ((val = MatchKeyword1(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)val.getHead());
   return env.lookupVariable(StatementSymbols.Segment).apply(env.lookupVariable(StatementSymbols.Segment).apply((Compound)Compound.nil, null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals);}
        else
        if ((val = MatchAny(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                // MatchAny returns the frame it is given, so this branch takes any expr that
                // matched none of the fourteen markers, and yields the same shape as CaseMarker.
                env = env.adjoin((Frame)val.getHead());
   return env.lookupVariable(StatementSymbols.Segment).apply((Compound)Compound.nil, null, globals);}

            else
            return Globals.FALSE;

            
        }//end result

        #region match/2 rules for disjunction...
        /// <summary>
        /// Accepts any expression and adds no bindings.
        /// </summary>
        public Flowable MatchAny(Sexp expr, Frame cframe,  Environment env, Globals globals)
          {return cframe;}

        /// <summary>
        /// Succeeds when expr equals LabelStatementMarker directly, or when it is a typed
        /// expression whose inner expression equals that marker. On success the frame comes back
        /// unchanged, and the same is true of every MatchKeyword method, so none of them adds
        /// bindings.
        /// </summary>
        public Flowable MatchKeyword1(Sexp expr, Frame cframe,  Environment env, Globals globals)
          { 
            if (!expr.equalp(StatementSymbols.LabelStatementMarker)) {
        if (!expr.typedExpressionp() || !expr.getExpression().equalp(StatementSymbols.LabelStatementMarker)) return KStream.theEmptyStream;}
        return cframe;}

        public Flowable MatchKeyword2(Sexp expr, Frame cframe,  Environment env, Globals globals)
          { 
            if (!expr.equalp(StatementSymbols.MethodDeclMarker)) {
        if (!expr.typedExpressionp() || !expr.getExpression().equalp(StatementSymbols.MethodDeclMarker)) return KStream.theEmptyStream;}
        return cframe;}

        public Flowable MatchKeyword3(Sexp expr, Frame cframe,  Environment env, Globals globals)
          { 
            if (!expr.equalp(StatementSymbols.InterfaceDeclMarker)) {
        if (!expr.typedExpressionp() || !expr.getExpression().equalp(StatementSymbols.InterfaceDeclMarker)) return KStream.theEmptyStream;}
        return cframe;}

        public Flowable MatchKeyword4(Sexp expr, Frame cframe,  Environment env, Globals globals)
          { 
            if (!expr.equalp(StatementSymbols.ClassDeclMarker)) {
        if (!expr.typedExpressionp() || !expr.getExpression().equalp(StatementSymbols.ClassDeclMarker)) return KStream.theEmptyStream;}
        return cframe;}

        /// <summary>
        /// CaseMarker is also the symbol whose head ResolveForm passes to every matcher.
        /// </summary>
        public Flowable MatchKeyword5(Sexp expr, Frame cframe,  Environment env, Globals globals)
          { 
            if (!expr.equalp(StatementSymbols.CaseMarker)) {
        if (!expr.typedExpressionp() || !expr.getExpression().equalp(StatementSymbols.CaseMarker)) return KStream.theEmptyStream;}
        return cframe;}

        public Flowable MatchKeyword6(Sexp expr, Frame cframe,  Environment env, Globals globals)
          { 
            if (!expr.equalp(StatementSymbols.SwitchMarker)) {
        if (!expr.typedExpressionp() || !expr.getExpression().equalp(StatementSymbols.SwitchMarker)) return KStream.theEmptyStream;}
        return cframe;}

        public Flowable MatchKeyword7(Sexp expr, Frame cframe,  Environment env, Globals globals)
          { 
            if (!expr.equalp(StatementSymbols.ForMarker)) {
        if (!expr.typedExpressionp() || !expr.getExpression().equalp(StatementSymbols.ForMarker)) return KStream.theEmptyStream;}
        return cframe;}

        public Flowable MatchKeyword8(Sexp expr, Frame cframe,  Environment env, Globals globals)
          { 
            if (!expr.equalp(StatementSymbols.DoMarker)) {
        if (!expr.typedExpressionp() || !expr.getExpression().equalp(StatementSymbols.DoMarker)) return KStream.theEmptyStream;}
        return cframe;}

        public Flowable MatchKeyword9(Sexp expr, Frame cframe,  Environment env, Globals globals)
          { 
            if (!expr.equalp(StatementSymbols.IfMarker)) {
        if (!expr.typedExpressionp() || !expr.getExpression().equalp(StatementSymbols.IfMarker)) return KStream.theEmptyStream;}
        return cframe;}

        public Flowable MatchKeyword10(Sexp expr, Frame cframe,  Environment env, Globals globals)
          { 
            if (!expr.equalp(StatementSymbols.SynchronizedBlockMarker)) {
        if (!expr.typedExpressionp() || !expr.getExpression().equalp(StatementSymbols.SynchronizedBlockMarker)) return KStream.theEmptyStream;}
        return cframe;}

        public Flowable MatchKeyword11(Sexp expr, Frame cframe,  Environment env, Globals globals)
          { 
            if (!expr.equalp(StatementSymbols.FinallyMarker)) {
        if (!expr.typedExpressionp() || !expr.getExpression().equalp(StatementSymbols.FinallyMarker)) return KStream.theEmptyStream;}
        return cframe;}

        public Flowable MatchKeyword12(Sexp expr, Frame cframe,  Environment env, Globals globals)
          { 
            if (!expr.equalp(StatementSymbols.CatchMarker)) {
        if (!expr.typedExpressionp() || !expr.getExpression().equalp(StatementSymbols.CatchMarker)) return KStream.theEmptyStream;}
        return cframe;}

        public Flowable MatchKeyword13(Sexp expr, Frame cframe,  Environment env, Globals globals)
          { 
            if (!expr.equalp(StatementSymbols.TryMarker)) {
        if (!expr.typedExpressionp() || !expr.getExpression().equalp(StatementSymbols.TryMarker)) return KStream.theEmptyStream;}
        return cframe;}

        /// <summary>
        /// ResolveForm tests this matcher first, so WhileMarker takes precedence over every other
        /// marker.
        /// </summary>
        public Flowable MatchKeyword14(Sexp expr, Frame cframe,  Environment env, Globals globals)
          { 
            if (!expr.equalp(StatementSymbols.WhileMarker)) {
        if (!expr.typedExpressionp() || !expr.getExpression().equalp(StatementSymbols.WhileMarker)) return KStream.theEmptyStream;}
        return cframe;}

        #endregion match/2

        /// <summary>
        /// This is the matcher's entry point: it starts with no bindings and uses the whole list as
        /// both the remaining input and the start of the first segment. A successful frame binds
        /// S1Atom to the elements before a no-argument DefaultMarker call, S2Atom to the element
        /// right after it, S3Atom to the elements between that one and the last, and Expression to
        /// the last element. For example, if only (d) passes the DefaultMarker check in (x (d) y z
        /// w), then S1 is (x), S2 is y, S3 is (z) and Expression is w.
        /// </summary>
        public override Flowable match(Compound exp, Environment env, Globals globals)
        {
        Frame bindings = PairFrame.nil;
        return MatchSegment(exp, exp, bindings, env, globals);
        }

        /// <summary>
        /// Tries each split point from left to right. S1Atom holds a segment that starts at iseg
        /// and ends at the current exp, so on the first pass S1 is empty and each loop step widens
        /// it by one element. On the first split that yields a solution, that solution is
        /// interleaved with a promise that re-enters through call label 2 at exp.cdr. The promise
        /// carries the frame from before S1 was bound, so the later split gets its own segment.
        /// </summary>
        public Flowable MatchSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
        var currFrame = cframe;
        Flowable solution = null;
        // The binding added to cframe holds this atom, and the loop's update step moves its end
        // with setEnd. For input (x (d) y), after one step the end is ((d) y) and the segment
        // covers (x).
        var newSegmentAtom = new SegmentAtom(iseg, exp);
        cframe = cframe.addBinding(new Binding(StatementSymbols.S1Atom, newSegmentAtom));
        for (; exp != Compound.nil;
           exp = exp.cdr, newSegmentAtom.setEnd(exp))
            if ((solution = MatchSequence(exp, cframe, env, globals)) != KStream.theEmptyStream)
            { var currFunc = this; return solution.interleave(new GenericPromise( currFunc,2, ((Compound)exp), ((Compound)iseg), (currFrame), env, globals));}
       

        // This is reached once exp is nil, and MatchSequence rejects nil, so it returns the empty
        // stream.
        return MatchSequence(exp, cframe, env, globals);
        }

        /// <summary>
        /// Needs a next element that passes MatchFunctorCall. Each frame that check yields is
        /// handed by flatmap, through call label 1, to MatchHeadBinding together with the elements
        /// after that element.
        /// </summary>
        public Flowable MatchSequence(Compound exp, Frame cframe, Environment env, Globals globals)
        {
              if (exp != Compound.nil)
        { var currFunc = this; return MatchFunctorCall(exp.car, cframe, env, globals)
                .flatmap((InternalFunction) new GenericInternalFunction( currFunc,1, ((Compound)exp.cdr), env, globals));}
        else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// If the input ends at the DefaultMarker call, the match fails here. If exactly one
        /// element follows the call, it fails later in MatchRestSegment, because S2 and Expression
        /// must be different elements.
        /// </summary>
        public Flowable MatchHeadBinding(Compound exp, Frame cframe, Environment env, Globals globals)
        {
        if (exp != Compound.nil)
        {
            cframe = cframe.addBinding(new Binding(StatementSymbols.S2Atom, exp.car));
            exp = exp.cdr;
        }
        else
                return KStream.theEmptyStream;
        // The rest of the list is passed as both exp and iseg, so the S3 segment starts right
        // after S2.
        return MatchRestSegment(((Compound) (exp)), ((Compound) (exp)), cframe, env, globals);
        }

        /// <summary>
        /// Uses the same split loop as MatchSegment, but binds S3Atom and resumes through call
        /// label 0. Only the split that leaves exactly one element can satisfy MatchLastElement, so
        /// in every solution S3 covers everything between S2 and the last element. When the promise
        /// resumes after that split it starts at nil and yields nothing.
        /// </summary>
        public Flowable MatchRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
        var currFrame = cframe;
        Flowable solution = null;
        var newSegmentAtom = new SegmentAtom(iseg, exp);
        cframe = cframe.addBinding(new Binding(StatementSymbols.S3Atom, newSegmentAtom));
        for (; exp != Compound.nil;
           exp = exp.cdr, newSegmentAtom.setEnd(exp))
            if ((solution = MatchLastElement(exp, cframe, env, globals)) != KStream.theEmptyStream)
            { var currFunc = this; return solution.interleave(new GenericPromise( currFunc,0, ((Compound)exp), ((Compound)iseg), (currFrame), env, globals));}
       

        return MatchLastElement(exp, cframe, env, globals);
        }

        /// <summary>
        /// Succeeds only on a one-element list: it binds Expression to that element and returns the
        /// extended frame as the result.
        /// </summary>
        public Flowable MatchLastElement(Compound exp, Frame cframe, Environment env, Globals globals)
        {
        if (exp != Compound.nil && exp.cdr == Compound.nil)
        {
            cframe = cframe.addBinding(new Binding(StatementSymbols.Expression, exp.car));
                return cframe;
        }
        else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// wfeFunctorCheckExpression returns null when exp fails its DefaultMarker check. Otherwise
        /// the cdr of the compound it returns must be nil, so only a call with nothing after its
        /// head matches, and no bindings are added.
        /// </summary>
        public Flowable MatchFunctorCall(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, StatementSymbols.DefaultMarker)) != null)
                return MatchEnd(((Compound) (exp)).cdr, cframe, env, globals);
        else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Succeeds only on an empty list and passes the frame through unchanged.
        /// </summary>
        public Flowable MatchEnd(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
                return cframe;
        else
                return KStream.theEmptyStream;

        }


        /// <summary>
        /// GenericPromise and GenericInternalFunction resume this object through this method.
        /// Labels 0 and 2 restart MatchRestSegment and MatchSegment one element past the stored
        /// exp, using the stored iseg, frame, env and globals. Label 1 runs MatchHeadBinding with
        /// the frame that flatmap supplies as arg, and any other label returns null.
        /// </summary>
        public override Flowable call(int label, Object[] state, Sexp arg)
        {
       Flowable solution = null;
       switch (label) {
           // The state layout matches the order of arguments given to new GenericPromise in
           // MatchRestSegment and MatchSegment: exp, iseg, frame, env, globals.
           case 0: solution = MatchRestSegment(((Compound)state[0]).cdr, ((Compound)state[1]), (Frame)state[2], (Environment)state[3], (Globals)state[4]); break;
           // For label 1, state holds only exp.cdr, env and globals, because the frame arrives as
           // arg.
           case 1: solution = MatchHeadBinding(((Compound)state[0]), ((Frame)arg), (Environment)state[1], (Globals)state[2]); break;
           case 2: solution = MatchSegment(((Compound)state[0]).cdr, ((Compound)state[1]), (Frame)state[2], (Environment)state[3], (Globals)state[4]); break;
       }
       return solution;}

        /// <summary>
        /// Passes CaseMarker to the TypeConstructor base, stores env and globals, and sets type to
        /// VjSwitchLabel. It also binds VjSwitchLabel in e to this instance, so constructing one
        /// registers it under that name.
        /// </summary>
        public PatternMatcher(Environment e, Globals g)
        : base(StatementSymbols.CaseMarker)
        {
    
        env = e; globals = g; type = StatementSymbols.VjSwitchLabel;
        e.defineVariable(StatementSymbols.VjSwitchLabel, this);
        }
}}
