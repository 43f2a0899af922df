/*
 * Implements a callable closure that pattern-matches its arguments and, on success, evaluates a
 * fixed body in the extended environment. apply binds the incoming args against a pattern, then
 * Solve takes the head of the bound value and tries MatchOuterFunctor. That match checks an outer
 * functor, then MatchInnerFunctor, which binds two parts of the first argument. The remaining
 * arguments are resumed through a GenericInternalFunction that re-enters call with label 0 to run
 * BindTriple. A successful frame is adjoined to the environment before EvaluateBody runs, and
 * EvaluateBody reads the names those matchers bound.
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
namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_Lz32_LZRead:ClosureAtom
	{
		public com_ms_win32_Lz32_LZRead(Environment env):base(env){}
		/// <summary>
		/// The result of MUtils.mmpat is handed straight to Solve, so Solve can read the bound
		/// value under the same key it was stored under.
		/// </summary>
		override public Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment aeParameters = null;aeParameters = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env);return Solve(aeParameters, globals);
		}
		public Flowable Solve(Environment env, Globals globals)
		{
			// Only the head of the bound value is matched. A result equal to
			// KStream.theEmptyStream by reference means no match, and the code then moves on to
			// the default branch.
			Sexp ae = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();Flowable aeParameters = null;Frame am128 = PairFrame.nil;if((object)(aeParameters = MatchOuterFunctor(ae, am128, env, globals))!=(object)KStream.theEmptyStream)
			{
				// Only the first frame of the match stream is adjoined, so any later solutions are
				// ignored.
				env = env.adjoin((Frame)(object)aeParameters.getHead());return EvaluateBody(env, globals);
			}
			else
				if((object)(aeParameters = MatchDefault(ae, PairFrame.nil, env, globals))!=(object)KStream.theEmptyStream)
				{
					// The default branch returns Compound.nil and does not evaluate the body.
					env = env.adjoin((Frame)(object)aeParameters.getHead());return Compound.nil;
				}
				else
					return Globals.FALSE;
		}
		/// <summary>
		/// Returns the frame it is given, unchanged. Whether Solve's fallback succeeds therefore
		/// depends on how PairFrame.nil compares by reference with KStream.theEmptyStream.
		/// </summary>
		public Flowable MatchDefault(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable EvaluateBody(Environment env, Globals globals)
		{
			// The three calls here are forced with forceAllSolutions, so their effects finish
			// before the returned expression is built. Each argument list is made by cross with
			// Compound.consFunc over Compound.nil.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m14386).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),(Flowable)null,globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z114387).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),(Flowable)null,globals).forceAllSolutions();
			// Passes in the value bound to z112773 by BindPair.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z114401).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),(Flowable)null,globals).forceAllSolutions();
			// Builds a two-element argument list. The first element wraps the nested
			// z112765/m12764 results together with the constant z114501. The second applies
			// z112779 to each of the three names bound by BindTriple, in binding order.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12792).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12764).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112765).apply((Compound)Compound.nil,(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z114501).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil)),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112793).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112833).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12834).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112835).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil))),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil)),(Flowable)null,globals);
		}
		public Flowable MatchOuterFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// If the functor check fails and returns null, the result is the empty stream.
			// Otherwise, the arguments after the functor are matched.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112789))!=null)return MatchArguments(((Compound)(object)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// An empty argument list cannot match, because at least the inner-functor term is needed.
		/// For example, with (p q r s), p must match the inner functor and (q r s) must hold
		/// exactly three items.
		/// </summary>
		public Flowable MatchArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if((object)exp!=(object)Compound.nil)
			{
				// The rest of the arguments, env and globals are captured in aeState_0. flatmap
				// then feeds each frame from the inner match to call, label 0, as its arg.
				Flowable aeParameters = MatchInnerFunctor(exp.car, cframe, env, globals);com_ms_win32_Lz32_LZRead aeLocks_0 = this;int aeLabel_0 = 0;object[] aeState_0 = new object[]{exp.cdr,env,globals,};return aeParameters.flatmap(new GenericInternalFunction(aeLocks_0,aeLabel_0,aeState_0));
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Needs exactly three elements and binds them in order to z112833, m12834 and z112835.
		/// With any other length, for example four, it yields the empty stream.
		/// </summary>
		public Flowable BindTriple(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp.Length()==3)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112833,(Flowable)exp.car));exp = exp.cdr;cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12834,(Flowable)exp.car));exp = exp.cdr;cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112835,(Flowable)exp.car));exp = exp.cdr;return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchInnerFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777))!=null)return BindPair(((Compound)(object)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Needs exactly two elements and binds them to z112773 and m12774. A term with one or
		/// three arguments fails.
		/// </summary>
		public Flowable BindPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp.Length()==2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773,(Flowable)exp.car));exp = exp.cdr;cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774,(Flowable)exp.car));exp = exp.cdr;return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// This is the continuation for flatmap. Label 0 is the only case handled, and any other
		/// label returns null.
		/// </summary>
		override public Flowable call(int label, Object[] state, Sexp arg)
		{
			Flowable result = null; switch(label)
			{
				case 0:result = BindTriple((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);break;
			}
			return result;
		}
	}
}
