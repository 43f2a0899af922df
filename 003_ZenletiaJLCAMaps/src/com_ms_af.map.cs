/*
 * Two closure atoms bind their argument list to z166705 and match its first element against
 * clauses in order. A matcher returns a Frame on success and KStream.theEmptyStream on failure.
 * Each Dispatch adjoins only the first frame of the first clause that succeeds, returns that
 * clause's result, and returns Globals.FALSE when no clause matches. In the first class, Dispatch
 * hands off to TranslateBody. TranslateBody matches the value of z166719 as a list headed by
 * either of two symbols and builds a call from looked-up functions and constant symbols. The
 * second class matches a nested two-argument functor form or an empty functor form.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using System;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Symbols = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq;
namespace Zenletia.JLCA.Maps
{
	
	/// <summary>
	/// Alternatives inside a match are joined lazily: MatchHeadElement and MatchListElements pass
	/// GenericPromise and GenericInternalFunction objects that re-enter this object through call
	/// with a label.
	/// </summary>
	public class com_ms_dxmedia_MatteBvr:ClosureAtom
	{
		public com_ms_dxmedia_MatteBvr(Environment env):base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment newEnv = null;
			// The whole argument list is bound under z166705, so Dispatch reads the first element
			// with getHead.
			newEnv = MUtils.mmpat(Symbols.xxxx.z166705, args, env);
			return this.Dispatch(newEnv, globals);
		}
		
		public Flowable Dispatch(Environment env, Globals globals)
		{
			Sexp arg = env.lookupVariable(Symbols.xxxx.z166705).getHead();
			Flowable vec = null;
			Frame cframe = PairFrame.nil;
			// MatchFirstClause returns the frame it is given unchanged, so this branch is taken
			// whenever PairFrame.nil is not the empty stream.
			if ((vec = this.MatchFirstClause(arg, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(((Frame) vec.getHead()));
				return this.TranslateBody(env, globals);
			}
			else if ((vec = this.MatchDefaultClause(arg, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(((Frame) vec.getHead()));
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		
		/// <summary>
		/// Returns the given frame as-is, so it succeeds under the same condition as
		/// MatchFirstClause.
		/// </summary>
		public Flowable MatchDefaultClause(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// z166719 is not bound by Dispatch and must already be bound in the closure's environment.
		/// </summary>
		public Flowable TranslateBody(Environment env, Globals globals)
		{
			Sexp arg = env.lookupVariable(Symbols.xxxx.z166719).getHead();
			Flowable vec = null;
			Frame cframe = PairFrame.nil;
			// Only the first frame from the match stream is adjoined, so a list that matches both
			// head symbols uses the first alternative the interleaved stream yields.
			if ((vec = this.MatchList(arg, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(((Frame) vec.getHead()));
				// Applies m66732 to the one-element list (z166733), then passes that result and
				// z169389 as a two-element argument list to the function bound to z166731.
				return env.lookupVariable(Symbols.xxxx.z166731).apply(env.lookupVariable(Symbols.xxxx.m66732).apply(((Sexp) Symbols.xxxxx.z166733).cross(Compound.consFunc, (Flowable) Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp) Symbols.xxxxx.z169389).cross(Compound.consFunc, (Flowable) Compound.nil)), null, globals);
			}
			else if ((vec = this.MatchDefaultList(arg, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(((Frame) vec.getHead()));
				// Same call as the matching branch, but with z169391 as the second argument.
				return env.lookupVariable(Symbols.xxxx.z166731).apply(env.lookupVariable(Symbols.xxxx.m66732).apply(((Sexp) Symbols.xxxxx.z166733).cross(Compound.consFunc, (Flowable) Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp) Symbols.xxxxx.z169391).cross(Compound.consFunc, (Flowable) Compound.nil)), null, globals);
			}
			else
				return Globals.FALSE;
		}
		
		public Flowable MatchDefaultList(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		public Flowable MatchList(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeCheckExpression returns null when exp is not usable as a list, and the match then
			// fails.
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
				return this.MatchListElements((Compound) exp, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchListElements(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable vec = this.MatchHeadElement(exp.car, cframe, env, globals);
				// Each frame produced for the head continues into call label 1, which binds the
				// remaining elements, so an empty list fails before any binding happens.
				return vec.flatmap(new GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable BindRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.BindSegment(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Binds m66728 to a SegmentAtom over the whole tail, so for (z166721 a b) the frame
			// gains m66728 bound to the segment (a b).
			return cframe = cframe.addBinding(new Binding(Symbols.xxxx.m66728, new SegmentAtom(exp, Compound.nil)));
		}
		
		public Flowable MatchHeadElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame olddframe = cframe;
			Flowable res0 = null;
			res0 = this.MatchFirstSymbol(exp, cframe, env, globals);
			// The head may equal z166721 or m66722. The second test is deferred as a promise with
			// the original frame, and interleave merges the two result streams.
			return res0.interleave(new GenericPromise(this, 0, new object[] { exp, olddframe, env, globals }));
		}
		public Flowable MatchSecondSymbol(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Also accepts a typed expression whose inner expression equals the symbol.
			if (!exp.equalp(Symbols.xxxx.m66722))
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(Symbols.xxxx.m66722))
					return KStream.theEmptyStream;
			return cframe;
		}
		
		public Flowable MatchFirstSymbol(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(Symbols.xxxx.z166721))
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(Symbols.xxxx.z166721))
					return KStream.theEmptyStream;
			return cframe;
		}
		
		public Flowable MatchFirstClause(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		/// <summary>
		/// Label 0 receives state [exp, frame, env, globals] from MatchHeadElement. Label 1
		/// receives state [tail, env, globals] from MatchListElements plus the head-match frame as
		/// arg. Any other label returns null.
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg)
		{
			Flowable res = null;
			switch (label)
			{
				
				case 0: 
					res = this.MatchSecondSymbol((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
				
				case 1: 
					// arg is a frame yielded by the head-match stream, so bindings from the head
					// match carry into BindRest.
					res = this.BindRest((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				}
			return res;
		}
	}
	/// <summary>
	/// Clauses are tried in this order: the nested m66754/m66778 form, then the argument-free
	/// z166783 form, then the default.
	/// </summary>
	public class com_ms_dxmedia_MatteBvr_getCOMPtr:ClosureAtom
	{
		public com_ms_dxmedia_MatteBvr_getCOMPtr(Environment env):base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment newEnv = null;
			newEnv = MUtils.mmpat(Symbols.xxxx.z166705, args, env);
			return this.Dispatch(newEnv, globals);
		}
		
		public Flowable Dispatch(Environment env, Globals globals)
		{
			Sexp arg = env.lookupVariable(Symbols.xxxx.z166705).getHead();
			Flowable vec = null;
			Frame cframe = PairFrame.nil;
			if ((vec = this.MatchOuterFunctor(arg, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(((Frame) vec.getHead()));
				// For (m66754 (m66778 a b)), z166775 is bound to a and z166751 is bound to b, and
				// the value bound to z166709 in the extended environment is returned.
				return env.lookupVariable(Symbols.xxxx.z166709);
			}
			else if ((vec = this.MatchEmptyFunctor(arg, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(((Frame) vec.getHead()));
				// Calls the function bound to m66784 with an empty argument list.
				return env.lookupVariable(Symbols.xxxx.m66784).apply(Compound.nil, null, globals);
			}
			else if ((vec = this.MatchDefaultClause(arg, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(((Frame) vec.getHead()));
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		
		public Flowable MatchDefaultClause(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable MatchEmptyFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression returns null unless exp is a form headed by the given
			// functor. Its cdr is the argument list.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.xxxx.z166783)) != null)
				return this.MatchNoArguments(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchNoArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
				return cframe;
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchOuterFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.xxxx.m66754)) != null)
				return this.MatchSingleArgument(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Requires exactly one argument, so (m66754 x y) and (m66754) both fail here.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return this.MatchInnerFunctor(exp.car, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchInnerFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.xxxx.m66778)) != null)
				return this.BindInnerArguments(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable BindInnerArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The length check guarantees that both car reads below find an element. A form with
			// one or three arguments yields the empty stream instead.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(Symbols.xxxx.z166775, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.xxxx.z166751, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
	}
}
