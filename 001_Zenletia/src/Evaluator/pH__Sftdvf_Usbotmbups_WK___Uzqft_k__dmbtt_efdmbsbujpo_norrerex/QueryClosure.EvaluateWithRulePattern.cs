/*
 * Turns a query closure into generated code by matching expressions against patterns and passing
 * results along through environment variables. Evaluate computes a temporary value from the
 * current class's type handle and then branches on whether that value is null. TryMatch matches
 * the translated body's head. On success DefineRule builds the rule body in fixed steps, each step
 * reading variables that an earlier step wrote. ExpandAlternatives matches a Members call whose
 * only argument is a segment, and MatchSequence with MatchTail tries each split of that segment,
 * binding S1 and AfterExps. FinishMatch sets Region, which DefineRule's final expression reads.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__dmbtt_efdmbsbujpo_norrerex
{

	public partial class QueryClosure : ClosureAtom
	{
		public Flowable Evaluate(Environment env, Globals globals) 
		{
			env.setVariable(SymbolCatalog.TempSymbol,env.lookupVariable(SymbolCatalog.ImplementsQuerySymbol).apply(env.lookupVariable(SymbolCatalog.GetTypeHandleSymbol).apply(env.lookupVariable(SymbolCatalog.CurrentClassNameSymbol).cross(Compound.consFunc, Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(SymbolCatalog.GetTypeHandleSymbol).apply(((Sexp)Keywords.m8870).cross(Compound.consFunc, Compound.nil),null,globals).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(402, 401, ((Ifable) (this)), env, globals))).forceAllSolutions();
			// Temp is wrapped as a one-element argument list for the null test, and the test's
			// result chooses a branch through a second continuation.
			return env.lookupVariable(SymbolCatalog.IsNullSymbol).apply(env.lookupVariable(SymbolCatalog.TempSymbol).cross(Compound.consFunc,Compound.nil),null,globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(404, 403, ((Ifable) (this)), env, globals));
		}

		public Flowable TryMatch(Environment env, Globals globals) 
		{
			// getHead keeps only the first solution of the translated body.
			Sexp sexp = (env.lookupVariable(SymbolCatalog.TranslatedBodySymbol).getHead());
			Flowable result = null;
			// The match starts from the empty PairFrame. Any stream other than theEmptyStream
			// counts as a match. Only its first frame is adjoined, so DefineRule can look up the
			// pattern variables that the match bound.
			if ((result = m8788(sexp, ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil),env,globals)) != KStream.theEmptyStream) return DefineRule(env.adjoin((Frame) result.getHead()),globals);
			else if ((result = BindExpression(sexp, ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil),env,globals)) != KStream.theEmptyStream) {
					// In the fallback the whole head is bound to X, so the unmatched body is
					// returned unchanged.
					env = env.adjoin((Frame) result.getHead());
					return env.lookupVariable(SymbolCatalog.XSymbol);
				}
			// Reached only when both attempts return theEmptyStream.
			return Globals.FALSE;
		}
		public Flowable BindExpression(Sexp expr, Frame cframe, Environment env, Globals globals) 
		{
			// The result of addBinding is assigned back, and the frame itself is returned as the
			// match result.
			cframe = cframe.addBinding((new Binding(SymbolCatalog.XSymbol, (Flowable)expr)));
			return cframe;
		}
		public Flowable DefineRule(Environment env, Globals globals) 
		{
			((Sexp)env.defineVariable(SymbolCatalog.BodyInitializeCompSymbol, env.lookupVariable(SymbolCatalog.PercentSeqSymbol).apply(MUtils.theexecuting(new Compound((Sexp) SymbolCatalog.VisualInitializationsSymbol,((Compound)Compound.nil)), env.lookupVariable(SymbolCatalog.CurrentClassSymbol)).cross(Compound.appendFunc, env.lookupVariable(SymbolCatalog.PercentCallSymbol).apply(env.lookupVariable(SymbolCatalog.PercentDotSymbol).apply(env.lookupVariable(SymbolCatalog.ArrowSymbol).apply(env.lookupVariable(SymbolCatalog.DollarThisSymbol).apply(Compound.nil,null,globals).cross(Compound.consFunc, Compound.nil),null,globals).cross(Compound.consFunc,((Sexp)Keywords.z18793).cross(Compound.consFunc, Compound.nil)),null,globals).cross(Compound.consFunc,env.lookupVariable(SymbolCatalog.PercentParamSymbol).apply(Compound.nil,null,globals).cross(Compound.consFunc, Compound.nil)),null,globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.CollectAddHandlersInfoSymbol).apply(env.lookupVariable(SymbolCatalog.StatsSymbol).cross(Compound.appendFunc, Compound.nil),null,globals).cross(Compound.appendFunc, env.lookupVariable(SymbolCatalog.PercentCallSymbol).apply(env.lookupVariable(SymbolCatalog.PercentDotSymbol).apply(env.lookupVariable(SymbolCatalog.ArrowSymbol).apply(env.lookupVariable(SymbolCatalog.DollarThisSymbol).apply(Compound.nil,null,globals).cross(Compound.consFunc, Compound.nil),null,globals).cross(Compound.consFunc,((Sexp)Keywords.z18795).cross(Compound.consFunc, Compound.nil)),null,globals).cross(Compound.consFunc,env.lookupVariable(SymbolCatalog.PercentParamSymbol).apply(env.lookupVariable(SymbolCatalog.PercentFalseSymbol).apply(Compound.nil, null,globals).cross(Compound.consFunc, Compound.nil),null,globals).cross(Compound.consFunc, Compound.nil)),null,globals).cross(Compound.consFunc, Compound.nil)))), null, globals))).forceAllSolutions();
			// BodyInitializeComp is overwritten with its processed form. AxVariables is passed as
			// the second argument.
			env.setVariable(SymbolCatalog.BodyInitializeCompSymbol, env.lookupVariable(SymbolCatalog.AxProcessSymbol).apply(((env.lookupVariable(SymbolCatalog.BodyInitializeCompSymbol))).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.AxVariablesSymbol).cross(Compound.consFunc,Compound.nil)), null, globals)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.Decls1AuxSymbol, this.ExpandAlternatives(env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.ResBodyInitializedCompSymbol, env.lookupVariable(SymbolCatalog.FindDefaultValuesSymbol).apply(((env.lookupVariable(SymbolCatalog.BodyInitializeCompSymbol))).cross(Compound.consFunc,Compound.nil), null, globals))).forceAllSolutions();
			// The default-value insertion replaces BodyInitializeComp once more. It runs after
			// ResBodyInitializedComp has captured the defaults from the processed form.
			env.setVariable(SymbolCatalog.BodyInitializeCompSymbol, env.lookupVariable(SymbolCatalog.InsertDefaultValueSymbol).apply(((env.lookupVariable(SymbolCatalog.BodyInitializeCompSymbol))).cross(Compound.consFunc,Compound.nil),null,globals)).forceAllSolutions();
			// The result sequence is Decls1Aux, then a void method with no arguments whose body is
			// S2, BodyInitializeComp and S3 appended together, then the Region-dependent part and
			// finally Decls2.
			return env.lookupVariable(SymbolCatalog.PercentSeqSymbol).apply(env.lookupVariable(SymbolCatalog.Decls1AuxSymbol).cross(Compound.appendFunc, env.lookupVariable(SymbolCatalog.PercentMethodSymbol).apply(((Sexp)Keywords.m8774).cross(Compound.consFunc,env.lookupVariable(SymbolCatalog.PercentVoidSymbol).apply(Compound.nil,null,globals).cross(Compound.consFunc,env.lookupVariable(SymbolCatalog.PercentArgsSymbol).apply(Compound.nil,null,globals).cross(Compound.consFunc,env.lookupVariable(SymbolCatalog.S2Symbol).cross(Compound.appendFunc,env.lookupVariable(SymbolCatalog.BodyInitializeCompSymbol).cross(Compound.appendFunc,env.lookupVariable(SymbolCatalog.S3Symbol).cross(Compound.appendFunc,Compound.nil)))))),null,globals).cross(Compound.consFunc,env.lookupVariable(SymbolCatalog.RegionSymbol).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(394, 393, this, env, globals)).cross(Compound.appendFunc, env.lookupVariable(SymbolCatalog.Decls2Symbol).cross(Compound.appendFunc, Compound.nil)))), null, globals);
		}
		public Flowable ExpandAlternatives(Environment env, Globals globals) 
		{
			// Members is applied to Decls1, and only the first solution is matched.
			Sexp sexp = ((env.lookupVariable(SymbolCatalog.MembersSymbol)).apply(env.lookupVariable(SymbolCatalog.Decls1Symbol).cross(Compound.consFunc,Compound.nil),null,globals)).getHead();
			Flowable result = null;
			// On a match, FinishMatch sees S1 and AfterExps from the first frame only.
			if ((result = MatchFunctor(sexp, ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil),env,globals)) != KStream.theEmptyStream) return this.FinishMatch(env.adjoin((Frame) result.getHead()),globals);
			else if ((result = BindSegment(sexp, ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil),env,globals)) != KStream.theEmptyStream) {
					// With no match, the Members result is bound to X and returned as it is.
					env = env.adjoin((Frame) result.getHead());
					return env.lookupVariable(SymbolCatalog.XSymbol);
				}
			return Globals.FALSE;
		}
		public Flowable BindSegment(Sexp expr, Frame cframe, Environment env, Globals globals) 
		{
			cframe = cframe.addBinding((new Binding(SymbolCatalog.XSymbol, (Flowable)expr)));
			return cframe;
		}
		public Flowable FinishMatch(Environment env, Globals globals) 
		{
			// Region is set to TRUE here. DefineRule's final expression reads it through its
			// continuation.
			env.setVariable(SymbolCatalog.RegionSymbol,(Flowable)Globals.TRUE).forceAllSolutions();
			// A constant expression built from a keyword is placed between the two parts of the
			// split. The result is S1 ++ (constant) :: AfterExps, handed to Segment.
			return env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(env.lookupVariable(SymbolCatalog.S1Symbol).cross(Compound.appendFunc, env.lookupVariable(SymbolCatalog.PercentConstantExpressionSymbol).apply(((Sexp)Keywords.m8844).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.AfterExpsSymbol).cross(Compound.appendFunc,Compound.nil))), null, globals);
		}
		public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) 
		{
			// A non-null result means the expression has the Members functor; its cdr is the
			// argument list.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp , SymbolCatalog.MembersSymbol)) != null) return MatchSingleElement(((Compound) exp).cdr,cframe,env,globals);
			else return KStream.theEmptyStream;
		}
		public Flowable MatchSingleElement(Compound exp, Frame cframe, Environment env, Globals globals) 
		{
			// Exactly one argument is accepted. For example, (Members s) continues, while
			// (Members) or (Members a b) gives the empty stream.
			if (exp != Compound.nil && exp.cdr == Compound.nil) return MatchSegmentAtom3(exp.car,cframe,env,globals);
			else return KStream.theEmptyStream;
		}
		public Flowable MatchSegmentAtom3(Sexp exp, Frame cframe, Environment env, Globals globals) 
		{
			// The single argument must be a SegmentAtom, and its segmentValue list is what gets
			// split.
			if (exp is SegmentAtom) return MatchSegment(((SegmentAtom) exp).segmentValue(),cframe,env,globals);
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// iseg starts as the head of the whole list and marks where each prefix begins.
		/// </summary>
		public Flowable MatchSegment(Compound exp, Frame cframe, Environment env, Globals globals) => MatchSequence(exp, exp, cframe, env, globals);
		public Flowable MatchSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) 
		{
			// scframe keeps the frame without S1, so the deferred splits bind S1 again from a
			// clean frame.
			Frame scframe = cframe;
			// top starts as the empty span from iseg to exp, so the first split tried is S1 = ()
			// with the whole list left over.
			SegmentAtom top = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding((new Binding(SymbolCatalog.S1Symbol, (Flowable)top)));
			Flowable @out = null;
			// Each pass moves exp one cell forward and moves top's end to match. For a list (a b
			// c), the splits are tried in the order (), (a), (a b).
			for (; exp != Compound.nil; exp = exp.cdr, top.setEnd(exp)) 
			{
				// The first split that gives results is returned at once. The later splits are
				// interleaved lazily through a promise that holds the current exp, iseg and
				// scframe.
				if ((@out = this.MatchRemaining(exp, cframe, env, globals)) != KStream.theEmptyStream)
					return @out.interleave(new GenericPromise(this, 77, new object[] {exp, iseg, scframe, env, globals}));
			}
			// After the loop exp is nil, so this last attempt puts the whole list in S1 and leaves
			// nothing over.
			return this.MatchRemaining(exp, cframe, env, globals);
		}
		public Flowable MatchRemaining(Compound exp, Frame cframe, Environment env, Globals globals) => MatchTail(exp, exp, cframe, env, globals);
		public Flowable MatchTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) 
		{
			Flowable @out = null;
			// AfterExps spans from iseg, and its end follows exp as elements match.
			SegmentAtom top = new SegmentAtom(iseg,exp);
			cframe = cframe.addBinding((new Binding(SymbolCatalog.AfterExpsSymbol, (Flowable)top)));
			
			for (;exp != Compound.nil;top.setEnd(exp)) 
			{
				// Elements are matched in order. The first failure hands the unmatched rest to
				// z18805.
				if ((((Flowable)(@out = MatchElement(exp.car,cframe,env,globals)))) != KStream.theEmptyStream) 
				{
					// exp moves forward before any return, so the flatmap continuation gets only
					// the unmatched tail.
					exp = exp.cdr;
					// One frame lets the loop continue directly. With several frames, each is
					// continued separately through the flatmap continuation.
					if (@out.isSingletonStream()) cframe = (Frame) @out.getHead();
					else return @out.flatmap(new GenericInternalFunction(this, 76, new object[] {exp, iseg, env, globals}));
				}
				else return z18805(exp,cframe,env,globals);
			}
			// Reached when every element has matched; exp is nil here.
			return z18805(exp,cframe,env,globals);
		}
		/// <summary>
		/// The delegate must return theEmptyStream on failure or a stream of frames, because
		/// MatchTail casts the head of the result to Frame.
		/// </summary>
		public Flowable MatchElement(Sexp exp, Frame cframe, Environment env, Globals globals) => z18825(exp, cframe, env, globals);
	}
}
