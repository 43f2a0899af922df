/*
 * Implements one rule as a callable closure. apply binds the incoming arguments into the closure's
 * environment, dispatch reads the expression back and tries matchRule, and only a match leads to
 * applyRule. matchRule accepts the z112777 functor with exactly two arguments, which bindArguments
 * stores as z112773 and m12774. applyRule forces the z112761 call, then returns z112763 applied to
 * the z112779 result of z112773 and the constant m16748.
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
	public class com_ms_win32_MEMORY_BASIC_INFORMATION_BaseAddress : ClosureAtom
	{
		
		public com_ms_win32_MEMORY_BASIC_INFORMATION_BaseAddress(Environment env):base(env)
		{
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			// The argument list is bound under m12756 in a new environment built from this.env,
			// the one captured at construction; dispatch reads the expression back from there.
			env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, this.env);
			return dispatch(env, globals);
		}
		
		public Flowable dispatch(Environment env, Globals globals)
		{
			Sexp self = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			Flowable result = null;
			Frame tframe = PairFrame.nil;
			// The rule is tried before the default, and a matching frame is adjoined so applyRule
			// can look up the bound arguments by name.
			if ((result = matchRule(self, tframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) (result.getHead()));
				return applyRule(env, globals);
			}
			else if ((result = matchDefault(self, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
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
			// All solutions of this call are forced and its result dropped, so it runs in full
			// before the return value is built.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z116717).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp) (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m16748)).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		public Flowable matchRule(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null from the functor check fails the rule with the empty stream; otherwise the
			// arguments after the functor go to bindArguments.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null)
				return bindArguments(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable bindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Arguments (a b) give a frame with z112773 bound to a and m12774 bound to b; (a) or
			// (a b c) give the empty stream.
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
