/*
 * Matches the head of one argument against a fixed functor and turns it into a new call. apply
 * binds the incoming argument list to m12756, and evaluateRules tries a functor rule before a
 * catch-all rule. On a functor match, both arguments are bound in a new frame that is adjoined to
 * the environment, and translateAccess builds the result. That result is z112763 applied to the
 * value of z112779 on the first argument, followed by the constant xxxxx.z114741. The catch-all
 * rule returns Compound.nil.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_MCHITTESTINFO_st_wSecond : ClosureAtom
	{

		public com_ms_win32_MCHITTESTINFO_st_wSecond(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
		{
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
			// Binds the full argument compound to m12756 over this.env, giving the environment
			// that evaluateRules reads.
			env = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, this.env);
			return this.evaluateRules(env, globals);
		}

		public Flowable evaluateRules(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			// Only this head element is tested by the rules; any other arguments are never
			// examined.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp tail = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			Flowable newenv = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
	
						
			// A result other than theEmptyStream means the rule matched. The catch-all rule comes
			// second because it accepts anything.
			if ((newenv = this.matchFunctorPattern(tail, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				
				// Adjoining the match frame lets translateAccess find the argument bound as
				// z112773.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)newenv.getHead());
				return this.translateAccess(env, globals);
			}
			else if ((newenv = this.matchAnyPattern(tail, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)newenv.getHead());
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
			
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}

		public Flowable matchAnyPattern(Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			// Accepts every expression and passes back the frame it was given, with no new
			// bindings.
			return cframe;
		}

		public Flowable translateAccess(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			// z112761 is called with m14634 and all its solutions are forced. The value is thrown
			// away, so only the evaluation's effect matters, and it happens before the return
			// value is built.
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m14634).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).forceAllSolutions();
			
			// Applies z112779 to the bound z112773 and crosses that result through consFunc with a
			// compound holding xxxxx.z114741. The resulting compound is passed to z112763.
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z114741.cross(Compound.consFunc, Compound.nil)), (Flowable)null, globals);
		}


		public Flowable matchFunctorPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			// A null result means the head is not the z112777 functor; otherwise the cdr holds the
			// arguments to bind.
			if ((((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777))) != null))
			{
				return this.bindFunctorArguments((Compound)((Compound)exp).cdr, cframe, env, globals);
			}
			else 
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
		}



		public Flowable bindFunctorArguments(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			// For example, (a b) binds a as z112773 and b as m12774. Any other length gives
			// theEmptyStream, and no bindings are made.
			if( (exp.Length() == 2) ) // Verify the list if correct format
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773, (Flowable)exp.car));
				exp = (Compound)exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, (Flowable)exp.car));
				exp = (Compound)exp.cdr;
				return cframe;
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

	}
}
