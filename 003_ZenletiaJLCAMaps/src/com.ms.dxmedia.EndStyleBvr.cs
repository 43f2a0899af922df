/*
 * Implements a closure whose call binds its arguments against the pattern z166705 and then tests
 * the head of that binding against clauses in order. The first clause whose result is not the
 * empty stream wins. The main clause looks at the value of z166719. If it is a non-empty list
 * whose first element is z166721 or m66722 (bare or as a typed expression), the list tail is bound
 * as a segment and a nested call is made with m68096; the fallback clause makes the same call with
 * m68098. Matching is stream-based: element alternatives are interleaved lazily and list
 * continuations are chained with flatmap, both resuming through the label dispatch in call.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
namespace Zenletia.JLCA.Maps
{
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using DelayedCallInterface = Zenletia.Kablok.Runtime.utils.DelayedCallInterface;
	public class com_ms_dxmedia_EndStyleBvr:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public com_ms_dxmedia_EndStyleBvr(Environment env):base(env)
		{
		}
		/// <summary>
		/// MUtils.mmpat binds args against pattern z166705 in the closure environment, giving the
		/// environment Evaluate reads; the exp argument is not consulted.
		/// </summary>
		public override Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Flowable exp, Globals globals)
		{
			Environment matchEnv = null;
			matchEnv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166705, args, env);
			return Evaluate(matchEnv, globals);
		}
		public Flowable Evaluate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only the head of the stream bound to z166705 is examined.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166705).getHead();
			Flowable result = null;
			Frame frame = PairFrame.nil;
			// MatchFirstClause returns the frame it is given without looking at head, so it
			// accepts any value; the later branches are tried only when a clause yields the empty
			// stream.
			if ((object)(result = MatchFirstClause(head, PairFrame.nil, env, globals)) != (object)KStream.theEmptyStream)
			{
				// The match result is a stream of frames; only its first frame is adjoined, so any
				// further matches are not used.
				env = env.adjoin((Frame)result.getHead());
				return EvaluateBody(env, globals);
			}
			else if ((object)(result = MatchSecondClause(head, PairFrame.nil, env, globals)) != (object)KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)result.getHead());
				// This clause yields the empty list; Globals.FALSE is returned only when no clause
				// produces a frame.
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		/// <summary>
		/// Accepts any expression by returning the incoming frame unchanged, with no new bindings.
		/// </summary>
		public Flowable MatchSecondClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		/// <summary>
		/// Chooses between two nearly identical calls depending on the shape of the value bound to
		/// z166719.
		/// </summary>
		public Flowable EvaluateBody(Environment env, Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp body = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166719).getHead();
			Flowable result = null;
			Frame frame = PairFrame.nil;
			// Starts from an empty frame; MatchBodyPattern succeeds for a list headed by z166721
			// or m66722 and binds the list tail to m66728.
			if ((object)(result = MatchBodyPattern(body, frame, env, globals)) != (object)KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)result.getHead());
				// Calls z166731 with a two-element argument list: the result of calling m66732 on
				// the one-element list (z166733), followed by the constant m68096. Each cross with
				// consFunc conses values onto the list built so far, ending in Compound.nil.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166733).cross((InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m68096).cross((InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
			}
			else if ((object)(result = MatchBodyFallback(body, PairFrame.nil, env, globals)) != (object)KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)result.getHead());
				// Same call as the first branch except that the trailing constant is m68098, so
				// the second argument is the only difference between a matching and a non-matching
				// body.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166733).cross((InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m68098).cross((InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
			}
			else
				return Globals.FALSE;
		}
		/// <summary>
		/// Catch-all for EvaluateBody: returns the frame it receives for any expression.
		/// </summary>
		public Flowable MatchBodyFallback(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable MatchBodyPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A non-null result from wfeCheckExpression is cast to Compound, so it must be a list;
			// null means no match and yields the empty stream rather than an exception.
			if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
				return MatchBodyList((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches a list whose first element passes MatchBodyElement; every frame produced for
		/// that element is handed on to MatchRest, which binds the remaining elements.
		/// </summary>
		public Flowable MatchBodyList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// An empty list cannot match because the pattern needs a leading element.
			if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstMatches = MatchBodyElement(exp.car, cframe, env, globals);
				com_ms_dxmedia_EndStyleBvr thiz = this;
				int caseLabel = 1;
				object[] ls = new object[3];
				ls[0] = exp.cdr;
				ls[1] = env;
				ls[2] = globals;
				// Case label 1 routes back into call, which runs MatchRest with the saved tail,
				// env and globals, using each frame supplied by flatmap as the argument; the order
				// of ls must match the casts in call.
				return firstMatches.flatmap((InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(thiz, caseLabel, ls));
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds the whole remaining list. For example, (z166721 a b) leaves m66728 bound to the
		/// segment over (a b), and a one-element list binds an empty segment.
		/// </summary>
		public Flowable MatchRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindRestSegment(exp, exp, cframe, env, globals);
		}
		public Flowable BindRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// The SegmentAtom spans exp up to Compound.nil; the frame returned by addBinding is
			// the single match result.
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66728, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			return cframe;
		}
		/// <summary>
		/// Yields the matches of MatchFirstAlternative interleaved with those of
		/// MatchSecondAlternative; the second is computed only when interleave forces the promise.
		/// </summary>
		public Flowable MatchBodyElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The second alternative must start from the same frame as the first, so that frame is
			// captured for the promise.
			Frame savedFrame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstMatches = null;
			firstMatches = MatchFirstAlternative(exp, cframe, env, globals);
			Flowable matches = firstMatches;
			com_ms_dxmedia_EndStyleBvr thiz = this;
			int caseLabel = 0;
			object[] ls = new object[4];
			ls[0] = exp;
			ls[1] = savedFrame;
			ls[2] = env;
			ls[3] = globals;
			// Case label 0 sends the promise back through call to MatchSecondAlternative, which
			// casts the four ls entries in this order.
			return matches.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise(thiz, caseLabel, ls));
		}
		/// <summary>
		/// Succeeds with the unchanged frame when exp equals m66722, or is a typed expression whose
		/// inner expression equals it; any other expression gives the empty stream.
		/// </summary>
		public Flowable MatchSecondAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((!exp.equalp(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66722)))
				if ((!exp.typedExpressionp() || !exp.getExpression().equalp(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66722)))
					return KStream.theEmptyStream;
			return cframe;
		}
		/// <summary>
		/// Same test as MatchSecondAlternative but against z166721, so both a bare z166721 and a
		/// typed wrapper around it match.
		/// </summary>
		public Flowable MatchFirstAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((!exp.equalp(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166721)))
				if ((!exp.typedExpressionp() || !exp.getExpression().equalp(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166721)))
					return KStream.theEmptyStream;
			return cframe;
		}
		/// <summary>
		/// Accepts any head by returning the frame it is given.
		/// </summary>
		public Flowable MatchFirstClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		/// <summary>
		/// Resumes deferred matching steps. Label 0 comes from the promise in MatchBodyElement and
		/// ignores arg. Label 1 comes from the flatmap in MatchBodyList and treats arg as the frame
		/// produced for the list's first element.
		/// </summary>
		public override Flowable call(int label,object[] state,Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			switch(label)
			{
			case 0: 
				return MatchSecondAlternative((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
			case 1: 
				return MatchRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((state[0])), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)((state[1])), (Zenletia.Kablok.Runtime.evaluator.Globals)((state[2])));
			default: 
				// Any other label returns null; this class creates only labels 0 and 1.
				return null;
			}
		}
	}
}
