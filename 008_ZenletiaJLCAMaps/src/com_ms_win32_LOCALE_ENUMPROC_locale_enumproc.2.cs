/*
 * Binds the arguments to m12756 and evaluates its head against a fixed shape: functor z112789
 * whose first argument has functor z112777 with exactly two arguments, followed by exactly one
 * more argument. A successful match binds z112773 and m12774 to the two inner arguments and
 * z112885 to the last one. The outer and inner matches are chained lazily through flatmap, which
 * calls back into call with label 0 for every frame the inner match yields. applyRule then reads
 * those bindings from the adjoined environment.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.JLCA.Maps;
using Zenletia.Kablok.Runtime.evaluator;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_LOCALE_ENUMPROC_locale_enumproc:ClosureAtom
	{
		public com_ms_win32_LOCALE_ENUMPROC_locale_enumproc(Environment env):base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment nenv = null;
			nenv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env);
			return evaluate(nenv, globals);
		}
		public Flowable evaluate(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			Flowable solutions = null;
			Frame cframe = PairFrame.nil;
			// Only the first frame of the solution stream is used, and adjoining it lets applyRule
			// find z112773 and z112885.
			if ((solutions = matchRule(expr,cframe,env,globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) solutions.getHead());
				return applyRule(env, globals);
			}
			else if ((solutions = matchDefault(expr,PairFrame.nil,env,globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) solutions.getHead());
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
			return Globals.FALSE;
		}
		public Flowable matchDefault(Sexp expr,Frame cframe,Environment env,Globals globals) => cframe;
		public Flowable applyRule(Environment env, Globals globals)
		{
			// The stream from applying z112761 to m12874 is forced and its result dropped, so this
			// call runs for effect before the main result is built.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12874).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// Builds two arguments for m12792. The first is z112763 applied to the z112779 result
			// for z112773, followed by the constant xxxxx.z112911. The second is z112793 applied
			// to the z112779 result for z112885.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12792).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z112911).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112793).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112885).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		public Flowable matchRule(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			// A null from wfeFunctorCheckExpression means the functor is not z112789, and the
			// empty stream then signals no match.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112789)) != null)
				return matchRuleArguments(((Compound)exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		public Flowable matchRuleArguments(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			// With no arguments there is nothing to match the inner shape against, so an empty
			// list fails.
			if (exp != Compound.nil)
			{
				Flowable solutions = matchInnerExpression(exp.car,cframe,env,globals);
				// The state array order must be (remaining args, env, globals), because call casts
				// state[0], state[1] and state[2] in that order.
				return solutions.flatmap(new GenericInternalFunction(this,0, new Object[]{exp.cdr,env,globals}));
			}
			return KStream.theEmptyStream;
		}
		public Flowable bindLastArgument(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			// Exactly one argument must remain. For example, the tail (c) binds z112885 to c,
			// while () or (c d) fail with the empty stream.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112885,(Flowable) exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable matchInnerExpression(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null)
				return bindInnerArguments(((Compound)exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		public Flowable bindInnerArguments(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			// For the inner expression (z112777 a b), the tail (a b) has length 2, binding z112773
			// to a and m12774 to b. Any other length fails.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773,(Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774,(Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Receives each frame yielded by matchInnerExpression as arg and resumes matching at the
		/// step selected by label.
		/// </summary>
		public override Flowable call(int label,Object[] state,Sexp arg)
		{
			Flowable exp;
			switch(label)
			{
				case 0:
				{
					exp = bindLastArgument((Compound) state[0],(Frame) arg,(Environment) state[1],(Globals) state[2]);
					break;
				}
				default:
				{
					// Only label 0 is created in this class, and any other label yields null.
					exp = null;
					break;
				}
			}
			return exp;
		}
	}
}
