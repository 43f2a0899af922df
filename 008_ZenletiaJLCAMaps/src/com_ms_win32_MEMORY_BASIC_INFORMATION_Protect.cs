/*
 * Works like the BaseAddress class: apply binds the arguments, dispatch tries matchRule, and
 * applyRule runs only when it matches. It matches the same z112777 functor with exactly two
 * arguments, binding the first as z112773 and the second as m12774. Its applyRule differs only in
 * the constant. After forcing the z112761 call, it returns z112763 applied to the z112779 result
 * of z112773 and z116767.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_MEMORY_BASIC_INFORMATION_Protect : ClosureAtom
	{
		
		public com_ms_win32_MEMORY_BASIC_INFORMATION_Protect(Environment env):base(env)
		{
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, this.env);
			return dispatch(env, globals);
		}
		
		public Flowable dispatch(Environment env, Globals globals)
		{
			Sexp self = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			Flowable result = null;
			Frame tframe = PairFrame.nil;
			// matchRule is tried first, and a frame it returns is adjoined so the rule body sees
			// the bound arguments.
			if ((result = matchRule(self, tframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) (result.getHead()));
				return applyRule(env, globals);
			}
			else if ((result = matchDefault(self, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// This is the fallback when the rule does not match. matchDefault hands back
				// PairFrame.nil, and the branch returns Compound.nil.
				env = env.adjoin((Frame) (result.getHead()));
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		
		public Flowable matchDefault(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		public Flowable applyRule(Environment env, Globals globals)
		{
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z116717).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// The value is built inside out. z112779 is applied to the bound first argument, and
			// that result and the constant z116767 form the two arguments passed to z112763.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp) (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z116767)).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		public Flowable matchRule(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null)
				return bindArguments(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable bindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Only a two-element argument list is bound, first to z112773 and second to m12774.
			// Any other length makes the rule fail with the empty stream.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
	}
}
