/*
 * Implements a Kablok evaluator closure whose apply method runs one of three bodies, chosen by the
 * closure id given at construction. Id 2 is a one-argument query, id 1 is a no-argument call that
 * executes a GetExpType form against MethodRef, and id 0 is a no-argument call that works out
 * TypeName. The query tests the head of Params against a DollarNew/AnonymousClass pattern and
 * keeps the outcome in AnonymousParam while it builds PreParams and Result, then resets it.
 * Matching is done by chains of small matcher methods, each taking the current frame and returning
 * either an extended frame or KStream.theEmptyStream. Lazy alternatives re-enter through call via
 * GenericPromise and GenericInternalFunction labels, and conditional branches re-enter through
 * ifmethod labels held by ifinternalfunction objects.
 */
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__jowplbujpot_norrerex
{
	using SexpConstants = Zenletia.Evaluator.Invocations.SexpConstants;
	using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
	using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
	using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using Forzable = Zenletia.Kablok.Runtime.evaluator.streams.Forzable;
	using InternalFunction = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;
	using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
	using MUtils = Zenletia.Kablok.Runtime.matcher.MUtils;
	using WfeHelper = Zenletia.Kablok.Runtime.matcher.WfeHelper;
	using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
	using SegmentAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom;
	using Atom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
	using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
	using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
	using UnknownErrorException = Zenletia.Kablok.Runtime.exceptions.UnknownErrorException;
	using DelayedCallInterface = Zenletia.Kablok.Runtime.utils.DelayedCallInterface;
	using GenericInternalFunction = Zenletia.Kablok.Runtime.utils.GenericInternalFunction;
	using GenericPromise = Zenletia.Kablok.Runtime.utils.GenericPromise;
	using ifinternalfunction = Zenletia.Kablok.Runtime.utils.ifinternalfunction;
    using Zenletia.Kablok.Runtime.utils;
    using System;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

	/// <summary>
	/// ClosureAtom subclass: the env passed to the base constructor is the scope that apply and
	/// every body below look variables up in.
	/// </summary>
	public class QueryClosure : ClosureAtom
	{

        /// <summary>
        /// Evaluates the branch bodies for ifinternalfunction objects created in this class,
        /// selected by label and run against the env and globals captured when each object was
        /// built. Throughout, v.cross(Compound.consFunc, Compound.nil) conses v onto nil to form
        /// the one-element argument list handed to apply, and null is passed as apply's exp.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable ifmethod(int label, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable myresult = null;
            // Labels come in pairs, one pair per ifinternalfunction: 2281/2282 come from
            // ListRelationFacts, 2283–2292 from the first branch of EvaluateGoal (2283–2286 nested
            // inside 2290), and 2293–2302 from its second branch (2293–2296 nested inside 2300).
            // Any other label leaves myresult null.
            switch (label)
            {
                case 2301:
                    // Partner of 2302: calls Arrow on Params alone, without the enclosing-instance
                    // prefix that 2302 adds.
                    myresult = env.lookupVariable(SymbolNames.Arrow).apply(env.lookupVariable(SymbolNames.Params).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                        ), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
                    break;
                case 2302:
                    // Builds a Segment whose first element is PercentId applied to
                    // EnclosingInstanceName and whose remaining elements are the output of
                    // TranslateParams(MethodRef, Params), joined with appendFunc so they are
                    // spliced in rather than nested as one element.
                    myresult = env.lookupVariable(SymbolNames.Segment).apply(env.lookupVariable(SymbolNames.PercentId).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SexpConstants.EnclosingInstanceName)).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                        ), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)), env.lookupVariable(SymbolNames.TranslateParams).apply(env.lookupVariable(SymbolNames.MethodRef).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)), env.lookupVariable(SymbolNames.Params).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                                    )), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
                    ), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
                    break;
                case 2299:
                    myresult = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                    break;
                case 2300:
                    // Feeds InnerClassStack through SegmentRest and then EmptySegment, followed by
                    // two ifinternalfunction stages: labels 2294/2293 return FALSE and TRUE, so
                    // the first stage maps the emptiness test onto one of the two constants, and
                    // 2296/2295 then choose between TestPositiveGoal and FALSE.
                    myresult = env.lookupVariable(SymbolNames.EmptySegment).apply(env.lookupVariable(SymbolNames.SegmentRest).apply(env.lookupVariable(SymbolNames.InnerClassStack).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                        ), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new ifinternalfunction(2294, 2293, (Zenletia.Kablok.Runtime.utils.Ifable) this, env, globals)))).flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new ifinternalfunction(2296, 2295, (Zenletia.Kablok.Runtime.utils.Ifable) this, env, globals))));
                    break;
                case 2297:
                    myresult = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
                    break;
                case 2298:
                    myresult = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                    break;
                case 2295:
                    myresult = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                    break;
                case 2296:
                    // Reached from the second stage of label 2300; TestPositiveGoal reads
                    // MethodRef from this captured env, which EvaluateGoal adjoined with the
                    // matched frame before creating the ifinternalfunction.
                    myresult = TestPositiveGoal(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(env)), globals);
                    break;
                case 2293:
                    myresult = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
                    break;
                case 2294:
                    myresult = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                    break;
                case 2291:
                    // Partner of 2292: returns NewParams unchanged. NewParams was bound by the
                    // MatchFunctorSingle chain.
                    myresult = env.lookupVariable(SymbolNames.NewParams);
                    break;
                case 2292:
                    // Uses the same enclosing-instance prefix as 2302, but the tail is NewParams
                    // (the PercentParam arguments captured by BindSegmentArgument), appended
                    // rather than consed.
                    myresult = env.lookupVariable(SymbolNames.Segment).apply(env.lookupVariable(SymbolNames.PercentId).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SexpConstants.EnclosingInstanceName)).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                        ), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)), env.lookupVariable(SymbolNames.NewParams).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                        )), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
                    break;
                case 2289:
                    myresult = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                    break;
                case 2290:
                    // Same emptiness test over SegmentRest of InnerClassStack as label 2300, with
                    // TestNegatedGoal in the second stage in place of TestPositiveGoal.
                    myresult = env.lookupVariable(SymbolNames.EmptySegment).apply(env.lookupVariable(SymbolNames.SegmentRest).apply(env.lookupVariable(SymbolNames.InnerClassStack).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                        ), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new ifinternalfunction(2284, 2283, (Zenletia.Kablok.Runtime.utils.Ifable) this, env, globals)))).flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new ifinternalfunction(2286, 2285, (Zenletia.Kablok.Runtime.utils.Ifable) this, env, globals))));
                    break;
                case 2287:
                    myresult = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
                    break;
                case 2288:
                    myresult = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                    break;
                case 2285:
                    myresult = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                    break;
                case 2286:
                    myresult = TestNegatedGoal(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(env)), globals);
                    break;
                case 2283:
                    myresult = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
                    break;
                case 2284:
                    myresult = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                    break;
                case 2281:
                    // Partner of 2282 for ListRelationFacts: returns the TypeName value as it
                    // currently stands.
                    myresult = env.lookupVariable(SymbolNames.TypeName);
                    break;
                case 2282:
                    // Calls CalcType with no arguments and writes its output into TypeName with
                    // setVariable. The value handed back is whatever setVariable returns.
                    myresult = ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(env)).setVariable(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)(SymbolNames.TypeName)), env.lookupVariable(SymbolNames.CalcType).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals));
                    break;
            }
            return myresult;
        }



		/// <summary>
		/// Accepts only an argument list of exactly one element: (q) passes, while () and (q r)
		/// give the empty stream. The element itself is not bound; the returned empty frame only
		/// tells apply that the shape matched.
		/// </summary>
		public Flowable MatchSingleton(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;

			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Runs four steps whose order matters. AnonymousParam gets the TestAssertion outcome
		/// before PreParams and Result are computed, so anything they evaluate sees it, and only
		/// afterwards is it put back to FALSE. forceAllSolutions is called on each step so that it
		/// is fully evaluated before the next step changes the variables.
		/// </summary>
		public Flowable RunQuery(Environment env, Globals globals)
		{
			env.setVariable(((SymbolAtom) SymbolNames.AnonymousParam), TestAssertion(env, globals)).forceAllSolutions();
			((Sexp) env.defineVariable(((SymbolAtom) SymbolNames.PreParams), env.lookupVariable(SymbolNames.Arrow).apply((Compound) env.lookupVariable(SymbolNames.MethodRef).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil)), ((Flowable) null), globals))).forceAllSolutions();
			((Sexp) env.defineVariable(((SymbolAtom) SymbolNames.Result), EvaluateGoal(env, globals))).forceAllSolutions();
			// Resets AnonymousParam only after Result has been forced, so the TRUE/FALSE from
			// TestAssertion is in place for the whole evaluation of the goal.
			env.setVariable(((SymbolAtom) SymbolNames.AnonymousParam), ((Flowable) Globals.FALSE)).forceAllSolutions();
			return env.lookupVariable(SymbolNames.Result);
		}



		/// <summary>
		/// Takes the head of MtMap applied to Self and tries two matchers in order. First comes the
		/// (PercentNew (PercentCall _ (PercentParam ...))) shape via MatchFunctorSingle, then
		/// ReturnGivenFrame, which passes the frame it is given straight through. Each branch
		/// adjoins the matched frame to env and returns PercentCall applied to PreParams and a
		/// PercentParam built from InnerClassStack. The branches differ only in which ifmethod
		/// labels build that parameter list, and FALSE is returned when both give the empty stream.
		/// </summary>
		public Flowable EvaluateGoal(Environment env, Globals globals)
		{
			// Only the first element of MtMap's stream is used; any further solutions are not
			// examined.
			Sexp commonness = env.lookupVariable(SymbolNames.MtMap).apply((Compound) env.lookupVariable(SymbolNames.Self).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil)), ((Flowable) null), globals).getHead();

			Flowable result = null;

			Frame nf = PairFrame.nil;

			// The assignment inside the condition keeps the matched stream in result so its head
			// frame can be adjoined below.
			if ((result = this.MatchFunctorSingle(commonness, nf, env, globals)) != KStream.theEmptyStream)
			{
				// The adjoined frame carries the NewParams binding that labels 2291 and 2292 read,
				// and this new env is the one the ifinternalfunction objects below capture.
				env = env.adjoin((Frame) result.getHead());
				// Parameter list: EmptySegment(InnerClassStack) passes through the 2288/2287,
				// 2290/2289 and 2292/2291 stages in turn. The resulting segment is combined with
				// nil through appendFunc and becomes the single argument of PercentParam.
				return env.lookupVariable(SymbolNames.PercentCall).apply((Compound) env.lookupVariable(SymbolNames.PreParams).cross(((InternalFunction) Compound.consFunc), env.lookupVariable(SymbolNames.PercentParam).apply(env.lookupVariable(SymbolNames.EmptySegment).apply(env.lookupVariable(SymbolNames.InnerClassStack).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil)
				), ((Flowable) null), globals).flatmap(((InternalFunction) new ifinternalfunction(2288, 2287, (Ifable) this, env, globals))).flatmap(((InternalFunction) new ifinternalfunction(2290, 2289, (Ifable) this, env, globals))).flatmap(((InternalFunction) new ifinternalfunction(2292, 2291, (Ifable) this, env, globals))).cross(((InternalFunction) Compound.appendFunc), ((Flowable) Compound.nil)), ((Flowable) null), globals).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil))), ((Flowable) null), globals);
			}
			else if ((result = this.ReturnGivenFrame(commonness, nf, env, globals)) != KStream.theEmptyStream)
			{
				// Here the frame is the one ReturnGivenFrame passed back, the empty PairFrame, so
				// no pattern variables are added to env.
				env = env.adjoin((Frame) result.getHead());
				// Same shape as the first branch but with labels 2298/2297, 2300/2299 and
				// 2302/2301, so the tail is derived from Params (Arrow or TranslateParams) rather
				// than NewParams.
				return env.lookupVariable(SymbolNames.PercentCall).apply((Compound) env.lookupVariable(SymbolNames.PreParams).cross(((InternalFunction) Compound.consFunc), env.lookupVariable(SymbolNames.PercentParam).apply(env.lookupVariable(SymbolNames.EmptySegment).apply(env.lookupVariable(SymbolNames.InnerClassStack).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil)
				), ((Flowable) null), globals).flatmap(((InternalFunction) new ifinternalfunction(2298, 2297, (Ifable) this, env, globals))).flatmap(((InternalFunction) new ifinternalfunction(2300, 2299, (Ifable) this, env, globals))).flatmap(((InternalFunction) new ifinternalfunction(2302, 2301, (Ifable) this, env, globals))).cross(((InternalFunction) Compound.appendFunc), ((Flowable) Compound.nil)), ((Flowable) null), globals).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil))), ((Flowable) null), globals);
			}
			else
			{
				return Globals.FALSE;
			}

		}

        /// <summary>
        /// Returns TRUE only when the head of MethodRef passes the DollarThis check and has an
        /// empty argument list. Any other head gives FALSE, through either the ReturnFrameFallback
        /// branch or the final else. The adjoined env exists only in this method and is not
        /// returned.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestPositiveGoal(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp bs = ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(env)).lookupVariable(SymbolNames.MethodRef).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame nf = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The object casts make this a reference comparison against the shared empty-stream
            // instance, bypassing any Equals or operator override.
            if ((object)(result = this.MatchFunctorCall(bs, nf, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(result.getHead())));
                return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            }
            else if ((object)(result = this.ReturnFrameFallback(bs, nf, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(result.getHead())));
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
        }


        /// <summary>
        /// Catch-all matcher: hands back the incoming frame unchanged, so the second branch of
        /// TestPositiveGoal is taken for any expression the first branch rejected, as long as that
        /// frame is not the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameFallback(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe;
        }


        /// <summary>
        /// A null from wfeFunctorCheckExpression means no match. Otherwise the result is used as a
        /// Compound whose cdr holds the DollarThis arguments.
        /// </summary>
        public Flowable MatchFunctorCall(Sexp exp, Frame cframe, Environment env, Globals globals)
        {

            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.DollarThis)) != null)
            {
                return MatchEndOfArgs(((Compound) (exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }

        }


        /// <summary>
        /// Succeeds only for an empty argument list, so a DollarThis form with even one argument is
        /// a mismatch.
        /// </summary>
        public Flowable MatchEndOfArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Second-choice matcher for EvaluateGoal: ignores expr and passes the frame through.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnGivenFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe;
        }

        /// <summary>
        /// Performs the same test as TestPositiveGoal, TRUE only when MethodRef's head is a
        /// DollarThis form with no arguments. It is reached from label 2286 in EvaluateGoal's first
        /// branch, whereas TestPositiveGoal is reached from 2296 in the second.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestNegatedGoal(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp bs = env.lookupVariable(SymbolNames.MethodRef).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame nf = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

            if ((object)(result = this.MatchFunctorCallNegated(bs, nf, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(result.getHead())));
                return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            }
            else if ((object)(result = this.ReturnFrameOnFail(bs, nf, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(result.getHead())));
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
        }

        /// <summary>
        /// Passing the frame through makes the FALSE branch of TestNegatedGoal the outcome for any
        /// head that failed the DollarThis test.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameOnFail(Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        /// <summary>
        /// Applies the same DollarThis check as MatchFunctorCall, followed by the empty-argument
        /// test in MatchEndOfNegatedArgs.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorCallNegated(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
        {

            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.DollarThis)) != null)
            {

                return MatchEndOfNegatedArgs(((Compound) (exp)).cdr, cframe, env, globals);
            }
            else
            {

                return KStream.theEmptyStream;
            }

        }


        /// <summary>
        /// Same rule as MatchEndOfArgs: nil arguments keep the frame, and anything else is a
        /// mismatch.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEndOfNegatedArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
            {
                return cframe;
            }
            else
            {

                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Entry of the chain MatchFunctorSingle → MatchSingleArgument → MatchRelationArgument →
        /// MatchTwoArguments → MatchAppendArgument → BindSegmentArgument. The chain accepts
        /// (PercentNew (PercentCall a (PercentParam p...))) and binds NewParams to p..., and any
        /// failed step returns the empty stream.
        /// </summary>
        public Flowable MatchFunctorSingle(Sexp exp, Frame cframe, Environment env, Globals globals)
        {

            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.PercentNew)) != null)
            {
                return MatchSingleArgument(((Compound) (exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }

        }


        /// <summary>
        /// PercentNew must carry exactly one argument: one nested form passes, while zero or two
        /// arguments fail.
        /// </summary>
        public Flowable MatchSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return MatchRelationArgument(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }


        public Flowable MatchRelationArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
        {

            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.PercentCall)) != null)
            {

                return MatchTwoArguments(((Compound) (exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }

        }


        /// <summary>
        /// Skips the first PercentCall argument without inspecting or binding it, then requires
        /// exactly one more: (a b) passes b on, while (a) or (a b c) fail.
        /// </summary>
        public Flowable MatchTwoArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }

            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return MatchAppendArgument(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }

        }


        /// <summary>
        /// The remaining PercentCall argument must itself be a PercentParam form for the match to
        /// continue.
        /// </summary>
        public Flowable MatchAppendArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.PercentParam)) != null)
            {
                return MatchSegmentArguments(((Compound) (exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }

        }


        /// <summary>
        /// All PercentParam arguments are taken as one segment, and no element is inspected.
        /// </summary>
        public Flowable MatchSegmentArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindSegmentArgument(exp, exp, cframe, env, globals);
        }


        public Flowable BindSegmentArgument(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // SegmentAtom(exp, Compound.nil) spans from exp to the end of the list, so NewParams
            // covers every PercentParam argument, possibly none.
            return cframe = cframe.addBinding(new Binding(SymbolNames.NewParams, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Returns TRUE when the head of Params is a list whose last element is a DollarNew form
        /// with an AnonymousClass form somewhere among its arguments. Otherwise FALSE comes from
        /// the ReturnFrameNoMatch branch or the final else. Only whether a match exists is used;
        /// the Slot1, Slot2, Slot3 and Rest bindings go into an env that is local to this method.
        /// </summary>
        public Flowable TestAssertion(Environment env, Globals globals)
        {
            Sexp boole = env.lookupVariable(SymbolNames.Params).getHead();


            Flowable result = null;
            Frame nf = PairFrame.nil;
            if ((result = this.MatchAssertionExpression(boole, nf, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame) result.getHead());
                return Globals.TRUE;
            }
            else if ((result = this.ReturnFrameNoMatch(boole, nf, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame) result.getHead());
                return Globals.FALSE;
            }
            else
            {
                return Globals.FALSE;
            }

        }

        public Flowable ReturnFrameNoMatch(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        /// <summary>
        /// wfeCheckExpression yields null for expressions it rejects. Anything it accepts is cast
        /// to Compound and scanned as a list of goals.
        /// </summary>
        public Flowable MatchAssertionExpression(Sexp sexp, Frame cframe, Environment env, Globals globals)
        {


            if ((sexp = WfeHelper.wfeCheckExpression(sexp)) != null)
            {

                Compound expr = (Compound) (sexp);

                return this.ExpandSegmentGoals(expr, expr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }



        }


        /// <summary>
        /// Tries each split of the list into a prefix bound to Slot1 and a suffix given to
        /// MatchSingleGoal. Because MatchSingleGoal needs a one-element suffix, only the split
        /// before the last element can succeed: for (a b g), positions 0 and 1 fail, and position 2
        /// matches with Slot1 = (a b).
        /// </summary>
        public Flowable ExpandSegmentGoals(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // The frame without the Slot1 binding is saved so the promise can retry later
            // positions starting from it.
            Frame topcframe = cframe;


            Flowable resulter = null;
            // cseg starts empty, running from iseg to exp, and the loop moves its end with setEnd
            // so that at each position it spans the elements before exp.
            SegmentAtom cseg = new SegmentAtom(iseg, exp);


            cframe = cframe.addBinding(new Binding(SymbolNames.Slot1, cseg));
            // In the step, exp advances first and setEnd then receives the new position, so after
            // one step the segment spans one element.
            for (; exp != Compound.nil; exp = exp.cdr, cseg.setEnd(exp))
            {

                if ((resulter = this.MatchSingleGoal(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {

                    // The first success is returned interleaved with a GenericPromise for label 2,
                    // which re-enters through call to resume the scan at exp.cdr from topcframe,
                    // so later splits are only explored when demanded.
                    return resulter.interleave(((Forzable)(new GenericPromise(this, 2, new object[]{exp, iseg, topcframe, env, globals}))));
                }
            }


            // exp is nil here, so MatchSingleGoal returns the empty stream; this is the result
            // when no position matched.
            return this.MatchSingleGoal(exp, cframe, env, globals);


        }


        /// <summary>
        /// Succeeds only for a one-element list, and that element must then be the DollarNew goal.
        /// </summary>
        public Flowable MatchSingleGoal(Compound exp, Frame cframe, Environment env, Globals globals)
        {

            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {

                return MatchGoalFunctor(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }

        }


        /// <summary>
        /// The DollarNew form's arguments are handed on to be scanned for an AnonymousClass form.
        /// </summary>
        public Flowable MatchGoalFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {

            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.DollarNew)) != null)
            {

                return MatchGoalArgs(((Compound) (exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }

        }


        /// <summary>
        /// Starts the scan at the first argument with the segment start at the same place, so Slot2
        /// begins empty.
        /// </summary>
        public Flowable MatchGoalArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return ExpandGoalSequence(exp, exp, cframe, env, globals);
        }


        /// <summary>
        /// Scans the DollarNew arguments for an element that is an AnonymousClass form, binding
        /// Slot2 to the arguments before it. For x, an AnonymousClass form with arguments y z, then
        /// w: position 0 fails on x, and position 1 matches with Slot2 = (x), Rest = (y z) and
        /// Slot3 = (w). The label 1 promise can then resume at position 2.
        /// </summary>
        public Flowable ExpandGoalSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame topcframe = cframe;


            Flowable resulter = null;
            SegmentAtom cseg = new SegmentAtom(iseg, exp);


            cframe = cframe.addBinding(new Binding(SymbolNames.Slot2, cseg));
            for (; exp != Compound.nil; exp = exp.cdr, cseg.setEnd(exp))
            {

                if ((resulter = this.ExpandSingleGoal(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {

                    // Label 1 of call resumes at exp.cdr with the saved topcframe, so each later
                    // AnonymousClass position can supply another solution.
                    return resulter.interleave(((Forzable)(new GenericPromise(this, 1, new object[]{exp, iseg, topcframe, env, globals}))));
                }
            }


            // exp is nil after the loop, and ExpandSingleGoal returns the empty stream for nil.
            return this.ExpandSingleGoal(exp, cframe, env, globals);


        }


        /// <summary>
        /// Matches the element at exp as an AnonymousClass form. flatmap passes each resulting
        /// frame to call label 0, which binds Slot3 to the elements after it (exp.cdr).
        /// </summary>
        public Flowable ExpandSingleGoal(Compound exp, Frame cframe, Environment env, Globals globals)
        {

            if (exp != Compound.nil)
            {

                return this.MatchSegmentGoal(exp.car, cframe, env, globals).flatmap(((InternalFunction)(new GenericInternalFunction(this, 0, new object[]{exp.cdr, env, globals}))));
            }
            else
            {

                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Reached through call label 0, with cframe being a frame produced by MatchSegmentGoal.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindGoalSegment(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return AddGoalSegmentBinding(exp, exp, cframe, env, globals);
        }


        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddGoalSegmentBinding(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Slot3 spans from exp to the end of the list. When the AnonymousClass form was the
            // last argument, exp is nil and Slot3 is empty.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.Slot3, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Accepts an AnonymousClass form and hands its arguments on; anything else is the empty
        /// stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentGoal(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.AnonymousClass)) != null)
            {

                return MatchSegmentGoalArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

        }


        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentGoalArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return AddSegmentGoalBinding(exp, exp, cframe, env, globals);
        }


        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSegmentGoalBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Rest spans every argument of the AnonymousClass form, and none of them is inspected.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.Rest, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Builds the one-element form (GetExpType) and passes it, with the value of MethodRef, to
        /// MUtils.theexecuting. It then applies what that returns to an empty argument list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteTheoryCall(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SymbolNames.GetExpType)), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), env.lookupVariable(SymbolNames.MethodRef)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
        }
        /// <summary>
        /// Calls NullCheck on TypeName and routes the outcome through ifinternalfunction labels
        /// 2282/2281. One branch computes TypeName with CalcType and stores it, and the other
        /// returns the value already held.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ListRelationFacts(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(SymbolNames.NullCheck).apply(env.lookupVariable(SymbolNames.TypeName).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                ), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new ifinternalfunction(2282, 2281, (Zenletia.Kablok.Runtime.utils.Ifable) this, env, globals))));
        }

		/// <summary>
		/// Callback dispatch for the GenericInternalFunction and GenericPromise objects built in
		/// this class. Label 0 binds Slot3 after an AnonymousClass match, and labels 1 and 2 resume
		/// ExpandGoalSequence and ExpandSegmentGoals one position further. Each state array must
		/// follow the layout built at its call site, {exp, iseg, topcframe, env, globals} for
		/// labels 1 and 2, and any other label returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable myresult = null;
			switch (label)
			{
				case 0 :
					return BindGoalSegment(((Compound) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));

				case 1 :
					// state[0] is the position that just matched, so .cdr moves past it, while
					// iseg keeps the segment start so Slot2 still spans from the first argument.
					return ExpandGoalSequence(((Compound) state[0]).cdr, ((Compound) state[1]), ((Frame) state[2]), ((Environment) state[3]), ((Globals) state[4]));

				case 2 :
					return ExpandSegmentGoals(((Compound) state[0]).cdr, ((Compound) state[1]), ((Frame) state[2]), ((Environment) state[3]), ((Globals) state[4]));
				default :
					break;
			}
			return myresult;
		} // call


		/// <summary>
		/// Selects which body apply runs: 2 for the query, 1 for the GetExpType call, 0 for the
		/// TypeName computation.
		/// </summary>
		private int closureid = 0;

		/// <summary>
		/// The env goes to ClosureAtom and is the scope apply adjoins frames onto for every body.
		/// </summary>
		public QueryClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// Checks the argument shape for the body chosen by closureid: id 2 needs exactly one
		/// argument, and ids 1 and 0 need none. On a mismatch, bindings becomes the empty stream
		/// and the fallback below applies. For an id outside 0–2, neither variable is set and null
		/// is returned.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{

			Flowable result = null;
			Flowable bindings = null;


			switch (closureid)
			{


				case 2:
					if ((bindings = MatchSingleton(args, env, globals)) != KStream.theEmptyStream)
					{
						// RunQuery sees env adjoined with the empty frame from MatchSingleton; the
						// single argument is not bound to any variable.
						result = RunQuery(env.adjoin((Frame) bindings.getHead()), globals);
					}
					break;

				case 1:
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						bindings = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						// bindings is the empty PairFrame, so the adjoined env adds no variables.
						result = ExecuteTheoryCall(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) bindings.getHead()), globals);
					}
					else
					{
						bindings = KStream.theEmptyStream;
					}
					break;

				case 0:
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						bindings = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						result = ListRelationFacts(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) bindings.getHead()), globals);
					}
					else
					{
						bindings = KStream.theEmptyStream;
					}
					break;
			}

			// Argument mismatch: a CallXOperator exp yields the empty stream, and a SymbolAtom exp
			// (imported here as Atom) is returned as the result. Anything else throws
			// UnknownErrorException with exp's text, or with "Out of the language" when exp is
			// null.
			if (bindings == KStream.theEmptyStream)
			{
				if (exp == SymbolNames.CallXOperator)
				{
					result = KStream.theEmptyStream;
				}
				else if (exp is Atom)
				{
					result = exp;
				}
				else
				{
					throw new UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
				}
			}

			return result;
		} // apply
	} // class
} // package
