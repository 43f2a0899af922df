/*
 * Implements four closures, chosen by closureid, that rewrite the top entry of the BlocksStack
 * variable. That variable's value must be a segment whose first element is a Bag compound. Each
 * path matches that element, binding its leading arguments to PreStats, PostStats, RemoveQuery and
 * CommentQuery as far as that path needs. It binds the leftover arguments to Rest and the stack
 * elements after it to RestBlocks. The resulting frame is adjoined to the environment,
 * InhibitRequestsQuery is looked up and branched on through ifinternalfunction, and ifmethod then
 * either returns nil or stores a rebuilt Segment in BlocksStack. Ids 3 and 2 take no arguments and
 * set one Bag slot to TRUE, while ids 1 and 0 bind their argument list to NewStats and merge it
 * into a slot with AppendSegment.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;


namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Vujmt_Tubufnfou_Dpouspm_norrerex
{
	using StatementSymbols = Zenletia.JLCA.StatementControl.StatementSymbols;

/// <summary>
/// Works against the env inherited from ClosureAtom; continuations created with
/// GenericInternalFunction re-enter through call with the label and state array given at creation.
/// </summary>
public class PageUpdateClosure : ClosureAtom
{
	/// <summary>
	/// Labels come in pairs, one pair per closure: 3443/3444 for id 3, 3441/3442 for id 2,
	/// 3439/3440 for id 1 and 3437/3438 for id 0. In each pair the odd label rewrites BlocksStack
	/// and the even label yields nil.
	/// </summary>
	public override Flowable ifmethod(int label, Environment env, Globals globals)
	{

		Flowable result = null;
		switch (label)
		{
				case 3443:
				// Stores whatever StoreCachedPage returns, which is Globals.FALSE when the top
				// block does not match.
				result = env.setVariable(StatementSymbols.BlocksStack, StoreCachedPage(env, globals));
				break;
				case 3444:
				result = Compound.nil;
				break;
				case 3441:
				result = env.setVariable(StatementSymbols.BlocksStack, StoreCachedEntries(env, globals));
				break;
				case 3442:
				result = Compound.nil;
				break;
				case 3439:
				result = env.setVariable(StatementSymbols.BlocksStack, StoreCachedKeys(env, globals));
				break;
				case 3440:
				result = Compound.nil;
				break;
				case 3437:
				result = env.setVariable(StatementSymbols.BlocksStack, StoreCachedIndex(env, globals));
				break;
				case 3438:
				result = Compound.nil;
				break;
		}

		return result;
	}
	public  Flowable BindPageCacheLookup(Environment env, Globals globals)
	{
		// ifinternalfunction gets the two labels ifmethod dispatches on, so the looked-up value
		// picks between leaving BlocksStack alone and rewriting it.
		return env.lookupVariable(StatementSymbols.InhibitRequestsQuery).flatmap(new ifinternalfunction(3444, 3443, this, env, globals));
	}
	public  Flowable StoreCachedPage(Environment env, Globals globals)
	{
		// Only a SegmentAtom whose first element is a Bag with at least four arguments gets
		// through the match chain below.
		Sexp head = env.lookupVariable(StatementSymbols.BlocksStack).getHead();
		Flowable p = null;
		Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

		if ((p = ExpandSegmentOrEmpty(head, cframe, env, globals)) != KStream.theEmptyStream)
		{
			// p is the frame produced by the match chain; adjoining it makes PreStats, PostStats,
			// RemoveQuery, Rest and RestBlocks visible to the lookups that follow.
			env = env.adjoin((Frame)p.getHead());
			// Rebuilds the stack with the fourth Bag argument, bound as CommentQuery, replaced by
			// TRUE and everything else kept in order. For a top block Bag(a, b, c, d, e) followed
			// by blocks X and Y, Segment is applied to Bag(a, b, c, TRUE, e) X Y.
			return env.lookupVariable(StatementSymbols.Segment).apply(env.lookupVariable(StatementSymbols.Bag).apply(env.lookupVariable(StatementSymbols.PreStats).cross(Compound.consFunc, env.lookupVariable(StatementSymbols.PostStats).cross(Compound.consFunc, env.lookupVariable(StatementSymbols.RemoveQuery).cross(Compound.consFunc, ((Sexp)Globals.TRUE).cross(Compound.consFunc, env.lookupVariable(StatementSymbols.Rest).cross(Compound.appendFunc, Compound.nil))))), null, globals).cross(Compound.consFunc, env.lookupVariable(StatementSymbols.RestBlocks).cross(Compound.appendFunc, Compound.nil)), null, globals);
		}
		// No match: FALSE is returned, and ifmethod stores it into BlocksStack as it is.
		return Globals.FALSE;
	}
	public  Flowable ExpandSegmentOrEmpty(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		// Any value other than a SegmentAtom fails the match with the empty stream.
		if (exp is SegmentAtom)
			return ExpandSegmentValue(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
		return KStream.theEmptyStream;
	}
	public  Flowable ExpandSegmentValue(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		// An empty segment fails. Otherwise the first stack element is matched, and each resulting
		// frame goes with the remaining elements to call label 5, which binds RestBlocks.
		if (exp != Compound.nil)
				return MatchFunctorHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 5, new object[] { exp.cdr, env, globals }));
		return KStream.theEmptyStream;
	}
	public  Flowable BeginSegmentExpansion(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		return BindSegmentRemainder(exp, exp, cframe, env, globals); 
	}
	public  Flowable BindSegmentRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
	{
		// RestBlocks holds the stack elements after the matched one, possibly none, so a
		// one-element stack still matches.
		cframe = cframe.addBinding(new Binding(StatementSymbols.RestBlocks, new SegmentAtom(exp, Compound.nil)));
		return cframe;
	}
	public  Flowable MatchFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		// wfeFunctorCheckExpression yields null unless exp is headed by the Bag functor; on
		// success its cdr, the argument list, is destructured.
		if ((exp = WfeHelper.wfeFunctorCheckExpression ((Sexp)exp, StatementSymbols.Bag)) != null)
			return BindHeadArguments(((Compound)(exp)).cdr, cframe, env, globals);
		return KStream.theEmptyStream;
	}
	public  Flowable BindHeadArguments(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		// The four required arguments are bound in order, and any shortfall fails with the empty
		// stream; Bag(a, b, c), for example, stops at the CommentQuery step.
		if (exp != Compound.nil)
		{
			cframe = cframe.addBinding(new Binding(StatementSymbols.PreStats, exp.car)); exp = exp.cdr;
		}
		else
		{
			return KStream.theEmptyStream;
		}

		if (exp != Compound.nil)
		{
			cframe = cframe.addBinding(new Binding(StatementSymbols.PostStats, exp.car)); exp = exp.cdr;
		}
		else
		{
			return KStream.theEmptyStream;
		}

		if (exp != Compound.nil)
		{
			cframe = cframe.addBinding(new Binding(StatementSymbols.RemoveQuery, exp.car)); exp = exp.cdr;
		}
		else
		{
			return KStream.theEmptyStream;
		}

		if (exp != Compound.nil)
		{
			cframe = cframe.addBinding(new Binding(StatementSymbols.CommentQuery, exp.car)); exp = exp.cdr;
		}
		else
		{
			return KStream.theEmptyStream;
		}
		// Everything after the fourth argument becomes Rest, so Bag(a, b, c, d) matches with an
		// empty Rest.
		return BindTailSegment(exp, exp, cframe, env, globals); 
	}
	public  Flowable BindTailSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
	{
		cframe = cframe.addBinding(new Binding(StatementSymbols.Rest, new SegmentAtom(exp, Compound.nil)));
		return cframe;
	}

	public  Flowable LookupStoreTail(Environment env, Globals globals)
	{
		// Same gate as BindPageCacheLookup, for closure id 2, leading to ifmethod label 3441 or
		// 3442.
		return env.lookupVariable(StatementSymbols.InhibitRequestsQuery).flatmap(new ifinternalfunction(3442, 3441, this, env, globals));
	}
	public  Flowable StoreCachedEntries(Environment env, Globals globals)
	{
		Sexp head = env.lookupVariable(StatementSymbols.BlocksStack).getHead();
		Flowable p = null;
		Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

		if ((p = ExpandSecondSegment(head, cframe, env, globals)) != KStream.theEmptyStream)
		{
			env = env.adjoin((Frame)p.getHead());
			// Same rebuild as StoreCachedPage with three required arguments: the third, bound as
			// RemoveQuery, becomes TRUE, so Bag(a, b, c, d) turns into Bag(a, b, TRUE, d).
			return env.lookupVariable(StatementSymbols.Segment).apply(env.lookupVariable(StatementSymbols.Bag).apply(env.lookupVariable(StatementSymbols.PreStats).cross(Compound.consFunc, env.lookupVariable(StatementSymbols.PostStats).cross(Compound.consFunc, ((Sexp)Globals.TRUE).cross(Compound.consFunc, env.lookupVariable(StatementSymbols.Rest).cross(Compound.appendFunc, Compound.nil)))), null, globals).cross(Compound.consFunc, env.lookupVariable(StatementSymbols.RestBlocks).cross(Compound.appendFunc, Compound.nil)), null, globals);
		}
		return Globals.FALSE;
	}
	public  Flowable ExpandSecondSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp is SegmentAtom)
			return ExpandSecondSegmentValue(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
		return KStream.theEmptyStream;
	}
	public  Flowable ExpandSecondSegmentValue(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		// Matched frames continue at call label 4, which binds RestBlocks to the remaining stack
		// elements.
		if (exp != Compound.nil)
				return MatchSecondFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 4, new object[] { exp.cdr, env, globals }));
		return KStream.theEmptyStream;
	}
	public  Flowable BeginSecondSegmentExpansion(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		return BindSecondSegment(exp, exp, cframe, env, globals); 
	}
	public  Flowable BindSecondSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
	{
		cframe = cframe.addBinding(new Binding(StatementSymbols.RestBlocks, new SegmentAtom(exp, Compound.nil)));
		return cframe;
	}
	public  Flowable MatchSecondFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if ((exp = WfeHelper.wfeFunctorCheckExpression ((Sexp)exp, StatementSymbols.Bag)) != null)
			return BindSecondArguments(((Compound)(exp)).cdr, cframe, env, globals);
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// Three arguments are required; Rest takes the fourth onward.
	/// </summary>
	public  Flowable BindSecondArguments(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp != Compound.nil)
		{
			cframe = cframe.addBinding(new Binding(StatementSymbols.PreStats, exp.car)); exp = exp.cdr;
		}
		else
		{
			return KStream.theEmptyStream;
		}

		if (exp != Compound.nil)
		{
			cframe = cframe.addBinding(new Binding(StatementSymbols.PostStats, exp.car)); exp = exp.cdr;
		}
		else
		{
			return KStream.theEmptyStream;
		}

		if (exp != Compound.nil)
		{
			cframe = cframe.addBinding(new Binding(StatementSymbols.RemoveQuery, exp.car)); exp = exp.cdr;
		}
		else
		{
			return KStream.theEmptyStream;
		}
		return BindSecondTail(exp, exp, cframe, env, globals); 
	}
	public  Flowable BindSecondTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
	{
		cframe = cframe.addBinding(new Binding(StatementSymbols.Rest, new SegmentAtom(exp, Compound.nil)));
		return cframe;
	}
	public  Flowable BeginRootExpansion(Compound exp, Environment env, Globals globals)
	{
		// Starts from an empty frame and binds the whole argument list of the call as the NewStats
		// segment, which StoreCachedKeys later reads from the adjoined environment.
		Frame p = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;return BindRootMarker(exp, exp, p, env, globals); 
	}
	public  Flowable BindRootMarker(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
	{
		cframe = cframe.addBinding(new Binding(StatementSymbols.NewStats, new SegmentAtom(exp, Compound.nil)));
		return cframe;
	}

	public  Flowable LookupThirdStore(Environment env, Globals globals)
	{
		return env.lookupVariable(StatementSymbols.InhibitRequestsQuery).flatmap(new ifinternalfunction(3440, 3439, this, env, globals));
	}
	public  Flowable StoreCachedKeys(Environment env, Globals globals)
	{
		Sexp head = env.lookupVariable(StatementSymbols.BlocksStack).getHead();
		Flowable p = null;
		Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

		if ((p = ExpandThirdSegment(head, cframe, env, globals)) != KStream.theEmptyStream)
		{
			env = env.adjoin((Frame)p.getHead());
			// The second Bag argument becomes AppendSegment applied to (PostStats NewStats),
			// merging the call's arguments into that slot. PreStats, Rest and RestBlocks stay in
			// place.
			return env.lookupVariable(StatementSymbols.Segment).apply(env.lookupVariable(StatementSymbols.Bag).apply(env.lookupVariable(StatementSymbols.PreStats).cross(Compound.consFunc, env.lookupVariable(StatementSymbols.AppendSegment).apply(env.lookupVariable(StatementSymbols.PostStats).cross(Compound.consFunc, env.lookupVariable(StatementSymbols.NewStats).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(StatementSymbols.Rest).cross(Compound.appendFunc, Compound.nil))), null, globals).cross(Compound.consFunc, env.lookupVariable(StatementSymbols.RestBlocks).cross(Compound.appendFunc, Compound.nil)), null, globals);
		}
		return Globals.FALSE;
	}
	public  Flowable ExpandThirdSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp is SegmentAtom)
			return ExpandThirdSegmentValue(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
		return KStream.theEmptyStream;
	}
	public  Flowable ExpandThirdSegmentValue(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp != Compound.nil)
				return MatchThirdFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
		return KStream.theEmptyStream;
	}
	public  Flowable BeginThirdExpansion(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		return BindThirdSegment(exp, exp, cframe, env, globals); 
	}
	public  Flowable BindThirdSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
	{
		cframe = cframe.addBinding(new Binding(StatementSymbols.RestBlocks, new SegmentAtom(exp, Compound.nil)));
		return cframe;
	}
	public  Flowable MatchThirdFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if ((exp = WfeHelper.wfeFunctorCheckExpression ((Sexp)exp, StatementSymbols.Bag)) != null)
			return BindThirdArguments(((Compound)(exp)).cdr, cframe, env, globals);
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// Only two arguments are required; Rest takes the third onward.
	/// </summary>
	public  Flowable BindThirdArguments(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp != Compound.nil)
		{
			cframe = cframe.addBinding(new Binding(StatementSymbols.PreStats, exp.car)); exp = exp.cdr;
		}
		else
		{
			return KStream.theEmptyStream;
		}

		if (exp != Compound.nil)
		{
			cframe = cframe.addBinding(new Binding(StatementSymbols.PostStats, exp.car)); exp = exp.cdr;
		}
		else
		{
			return KStream.theEmptyStream;
		}
		return BindThirdTail(exp, exp, cframe, env, globals); 
	}
	public  Flowable BindThirdTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
	{
		cframe = cframe.addBinding(new Binding(StatementSymbols.Rest, new SegmentAtom(exp, Compound.nil)));
		return cframe;
	}
	public  Flowable BeginFourthExpansion(Compound exp, Environment env, Globals globals)
	{
		// Closure id 0 counterpart of BeginRootExpansion: NewStats is bound to the call's argument
		// list on an empty frame.
		Frame p = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;return BindFourthRoot(exp, exp, p, env, globals); 
	}
	public  Flowable BindFourthRoot(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
	{
		cframe = cframe.addBinding(new Binding(StatementSymbols.NewStats, new SegmentAtom(exp, Compound.nil)));
		return cframe;
	}

	public  Flowable LookupFourthStore(Environment env, Globals globals)
	{
		return env.lookupVariable(StatementSymbols.InhibitRequestsQuery).flatmap(new ifinternalfunction(3438, 3437, this, env, globals));
	}
	public  Flowable StoreCachedIndex(Environment env, Globals globals)
	{
		Sexp head = env.lookupVariable(StatementSymbols.BlocksStack).getHead();
		Flowable p = null;
		Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

		if ((p = ExpandFourthSegment(head, cframe, env, globals)) != KStream.theEmptyStream)
		{
			env = env.adjoin((Frame)p.getHead());
			// Here the first argument is the one merged: AppendSegment is applied to (PreStats
			// NewStats) and placed before Rest. A Bag with no arguments fails the match and yields
			// FALSE.
			return env.lookupVariable(StatementSymbols.Segment).apply(env.lookupVariable(StatementSymbols.Bag).apply(env.lookupVariable(StatementSymbols.AppendSegment).apply(env.lookupVariable(StatementSymbols.PreStats).cross(Compound.consFunc, env.lookupVariable(StatementSymbols.NewStats).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(StatementSymbols.Rest).cross(Compound.appendFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(StatementSymbols.RestBlocks).cross(Compound.appendFunc, Compound.nil)), null, globals);
		}
		return Globals.FALSE;
	}
	public  Flowable ExpandFourthSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp is SegmentAtom)
			return ExpandFourthSegmentValue(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
		return KStream.theEmptyStream;
	}
	public  Flowable ExpandFourthSegmentValue(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp != Compound.nil)
				return MatchFourthFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
		return KStream.theEmptyStream;
	}
	public  Flowable BeginFourthSegmentExpansion(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		return BindFourthSegment(exp, exp, cframe, env, globals); 
	}
	public  Flowable BindFourthSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
	{
		cframe = cframe.addBinding(new Binding(StatementSymbols.RestBlocks, new SegmentAtom(exp, Compound.nil)));
		return cframe;
	}
	public  Flowable MatchFourthFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if ((exp = WfeHelper.wfeFunctorCheckExpression ((Sexp)exp, StatementSymbols.Bag)) != null)
			return BindFourthArguments(((Compound)(exp)).cdr, cframe, env, globals);
		return KStream.theEmptyStream;
	}
	public  Flowable BindFourthArguments(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		// One argument is required; Rest takes the second onward, so Bag(a) matches with an empty
		// Rest.
		if (exp != Compound.nil)
		{
			cframe = cframe.addBinding(new Binding(StatementSymbols.PreStats, exp.car)); exp = exp.cdr;
		}
		else
		{
			return KStream.theEmptyStream;
		}
		return BindFourthTail(exp, exp, cframe, env, globals); 
	}
	public  Flowable BindFourthTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
	{
		cframe = cframe.addBinding(new Binding(StatementSymbols.Rest, new SegmentAtom(exp, Compound.nil)));
		return cframe;
	}

	/// <summary>
	/// Labels 0, 2, 4 and 5 come from the stack-element matchers; they receive [tail, env, globals]
	/// in state and the matched frame as arg. Labels 1 and 3 come from apply; they receive
	/// [globals] and the NewStats frame.
	/// </summary>
	public override Flowable call(int label, object[] state, Sexp arg)
	{
		Flowable result = null;
			switch (label)
			{
				case 0:
				result = BeginFourthSegmentExpansion((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
				case 1:
				// Adjoins onto the inherited env, parking the result in the static
				// InternalFunction.addjoinresult before handing it on.
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				result = LookupFourthStore(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
				case 2:
				result = BeginThirdExpansion((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
				case 3:
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				result = LookupThirdStore(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
				case 4:
				result = BeginSecondSegmentExpansion((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
				case 5:
				result = BeginSegmentExpansion((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
			}
		return result;
	}
	/// <summary>
	/// Selects the rewrite path in apply: 3 and 2 flag a Bag slot with TRUE, while 1 and 0 merge
	/// the arguments into a slot.
	/// </summary>
	private int closureid = 0;
	public PageUpdateClosure (int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) { closureid = cid; }
	/// <summary>
	/// exp carries the call mode. When it is the CallXOperator marker, the lookup runs through a
	/// flatmap continuation; otherwise it runs directly.
	/// </summary>
	public override Flowable apply(Compound args, Flowable exp, Globals globals)
	{
		Flowable a = null, p = null;
switch (this.closureid)
{
		case 3:
		// Closures 3 and 2 accept no arguments; any argument sets p to the empty stream, which is
		// handled after the switch.
		if (args == Compound.nil)
		{
			p = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			a = BindPageCacheLookup(env.adjoin((Frame)p.getHead()), globals);
		}
		else
			p = KStream.theEmptyStream;
		break;
		case 2:
		if (args == Compound.nil)
		{
			p = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			a = LookupStoreTail(env.adjoin((Frame)p.getHead()), globals);
		}
		else
			p = KStream.theEmptyStream;
		break;
		case 1:
		// Both branches end in LookupThirdStore with the NewStats frame adjoined, either directly
		// or via call label 3.
		p = BeginRootExpansion(args, env, globals);
				if (p != KStream.theEmptyStream)
		if (exp != StatementSymbols.CallXOperator)
				a = LookupThirdStore(env.adjoin((Frame)p.getHead()), globals);
				else
					a = p.flatmap(new GenericInternalFunction(this, 3, new object[] { globals }));
		break;
		case 0:
		// Both branches end in LookupFourthStore with the NewStats frame adjoined, either directly
		// or via call label 1.
		p = BeginFourthExpansion(args, env, globals);
				if (p != KStream.theEmptyStream)
		if (exp != StatementSymbols.CallXOperator)
				a = LookupFourthStore(env.adjoin((Frame)p.getHead()), globals);
				else
					a = p.flatmap(new GenericInternalFunction(this, 1, new object[] { globals }));
		break;
}
		// For a failed argument match, CallXOperator mode yields no results and a symbol exp is
		// returned unchanged. Anything else raises UnknownErrorException with exp's text, or "Out
		// of the language" when exp is null.
		if (p == KStream.theEmptyStream)
			if (exp == StatementSymbols.CallXOperator)
				a = KStream.theEmptyStream;
			else if (exp is SymbolAtom)
				a = exp;
			else
				throw new UnknownErrorException (exp == null?"Out of the language":exp.ToString());
		return a;
	}

}

}
