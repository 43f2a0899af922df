/*
 * Matches the head of one argument against a fixed functor and rewrites it into a new call. apply
 * binds the argument list, and evaluateRules tries two rules in order. The functor rule binds the
 * two arguments into a fresh frame and hands the extended environment to translateAccess. The
 * catch-all rule yields Compound.nil. translateAccess runs z112761 for effect, then calls z112763
 * with the result of z112779 on the first argument, followed by the constant xxxxx.z114731.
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
	public class com_ms_win32_MCHITTESTINFO_st_wMonth : ClosureAtom
	{

		public com_ms_win32_MCHITTESTINFO_st_wMonth(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
		{
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
			// mmpat binds the whole argument compound to m12756 on top of the captured
			// environment; every later step reads from this result.
			env = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, this.env);
			return this.evaluateRules(env, globals);
		}

		public Flowable evaluateRules(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			// Only the head of the bound argument list is matched, so both rules ignore any
			// further arguments.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp tail = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			Flowable newenv = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
	
						
			// Rules are tried in order, and theEmptyStream marks a failed match. matchAnyPattern
			// ignores its input, so it is kept as the fallback after the functor rule.
			if ((newenv = this.matchFunctorPattern(tail, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				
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
			// Catch-all rule: accepts any expression and returns the given frame unchanged, adding
			// no bindings.
			return cframe;
		}

		public Flowable translateAccess(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			// Calls z112761 with m14634 and forces every solution. The result is discarded, so
			// this runs only for the effect of that evaluation, before the return value is built.
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m14634).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).forceAllSolutions();
			
			// z112779 is applied to the first functor argument bound as z112773. Its result is
			// crossed through consFunc with a compound holding xxxxx.z114731, and that becomes the
			// argument to z112763.
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z114731.cross(Compound.consFunc, Compound.nil)), (Flowable)null, globals);
		}


		public Flowable matchFunctorPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression returns null when the head is not the z112777 functor;
			// otherwise its cdr carries the arguments.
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
			// Exactly two arguments are required: (a b) binds a to z112773 and b to m12774. One or
			// three arguments return theEmptyStream, so evaluateRules falls to the catch-all rule.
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
