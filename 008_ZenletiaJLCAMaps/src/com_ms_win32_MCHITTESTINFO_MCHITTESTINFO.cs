/*
 * Implements a callable closure that rewrites one kind of expression by ordered pattern rules.
 * apply binds the incoming arguments to the pattern variable m12756 through MUtils.mmpat. RunRules
 * then reads the first value of m12756 and tries MatchConstructor, which accepts an expression
 * headed by the functor z112789 with exactly one argument, and falls back to MatchAny. On a
 * constructor match the bound frame is adjoined to the environment, and ApplyConstructorRule
 * builds the result by calling functions looked up by name in that environment.
 */
namespace Zenletia.JLCA.Maps
{
	using System;
	
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime;
	using Zenletia.Kablok.Runtime.evaluator;
	
	public class com_ms_win32_MCHITTESTINFO_MCHITTESTINFO:ClosureAtom
	{
		public com_ms_win32_MCHITTESTINFO_MCHITTESTINFO(Environment env):base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment _env = null;
			
			// The mmpat result is cast to Environment, and RunRules needs m12756 bound in it
			// because that lookup is its first step.
			_env = (Environment) MUtils.mmpat(((BindingVariable) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756), args, env);
			return RunRules(_env, globals);
		}
		public Flowable RunRules(Environment env, Globals globals)
		{
			// Only the head of the value of m12756 is matched, so these rules never examine any
			// later elements.
			Sexp obj1642 = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			Flowable solutions1642 = null;
			

			Frame aux1642 = PairFrame.nil;
			// Rules are tried in order and the first non-empty result wins. Only the first
			// solution frame is adjoined, so other bindings from the same match are dropped.
			if ((solutions1642 = MatchConstructor(obj1642,  aux1642, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) solutions1642.getHead());
				return ApplyConstructorRule(env, globals);
			}
			else if ((solutions1642 = MatchAny(obj1642, PairFrame.nil, env, globals)) !=  KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) solutions1642.getHead());
				// This fallback yields Compound.nil instead of a rewrite. Globals.FALSE is
				// returned only if MatchAny also gives the empty stream.
				return Compound.nil;
			}
			else return Globals.FALSE;
		}
		/// <summary>
		/// Accepts any expression by handing back the frame it received, unchanged. RunRules passes
		/// PairFrame.nil here.
		/// </summary>
		public Flowable MatchAny(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
 			{
 				return cframe;
 			}
		}
		/// <summary>
		/// First runs z112761 on the value of m14634 and forces all of its solutions, so their
		/// effects finish before the result is built; that result is discarded. The returned value
		/// nests calls innermost first: z112765 is called with no arguments, and its result goes to
		/// m12764. That result and the constant z114635 go to z112763, whose result, along with
		/// z112793 called with no arguments, goes to m12792. The whole thing is passed to z112791
		/// as its single argument.
		/// </summary>
		public Flowable ApplyConstructorRule(Environment env, Globals globals)
		{
			//Execute expr
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m14634).cross(Compound.consFunc,  Compound.nil), null, globals).forceAllSolutions();
			//Execute expr
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112791).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12792).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12764).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112765).apply(Compound.nil, null, globals).cross(Compound.consFunc,  Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z114635).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112793).apply(Compound.nil, null, globals).cross(Compound.consFunc,  Compound.nil)), null, globals).cross(Compound.consFunc,  Compound.nil), null, globals);
			
		}
		public Flowable MatchConstructor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression gives null when exp is not headed by z112789. Otherwise
			// the cdr, which is the argument list, is passed on for binding.
			if ((exp = (Sexp) WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112789))) != null) return BindConstructorArgs(((Compound) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Flowable BindConstructorArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly one argument is required. For (z112789 a) the frame gains m12774 = a, while
			// (z112789) and (z112789 a b) return the empty stream and RunRules falls through to
			// MatchAny.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				//Extend aframe
				cframe = cframe.addBinding(new Binding(((BindingVariable) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774), exp.car));
				return cframe;
			}
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
}
