/*
 * Recognizes a one-argument call whose head is a fixed two-argument functor and rewrites it. apply
 * binds the arguments, and evaluateRules tries the functor rule, then a catch-all. The functor
 * rule binds both functor arguments in a fresh frame and passes the adjoined environment to
 * translateAccess. translateAccess runs z112761 for its effect and returns z112763 applied to
 * z112779's result on the first argument, followed by the constant xxxxx.z114751. Unmatched heads
 * yield Compound.nil.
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
	public class com_ms_win32_MCHITTESTINFO_st_wYear : ClosureAtom
	{

		public com_ms_win32_MCHITTESTINFO_st_wYear(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
		{
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
			// mmpat binds the argument compound to m12756 over the captured environment; the rules
			// below read only that binding.
			env = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, this.env);
			return this.evaluateRules(env, globals);
		}

		public Flowable evaluateRules(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			// The rules see only the head of the argument list, so extra arguments have no effect
			// on matching.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp tail = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			Flowable newenv = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
	
						
			// theEmptyStream signals a failed rule. The functor rule must run first, since the
			// catch-all that follows accepts any expression.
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
			// Fallback rule: matches unconditionally and returns the passed frame with no bindings
			// added.
			return cframe;
		}

		public Flowable translateAccess(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			// Forces every solution of z112761 applied to m14634 and discards the value. The call
			// is kept only for the effect of that evaluation, which precedes building the result.
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m14634).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).forceAllSolutions();
			
			// The result is z112763 applied to a compound. The compound is z112779's value on the
			// bound z112773, crossed through consFunc with a compound holding xxxxx.z114751.
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z114751.cross(Compound.consFunc, Compound.nil)), (Flowable)null, globals);
		}


		public Flowable matchFunctorPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			// Returns null unless the head is the z112777 functor; on a match, the cdr is the
			// argument list for bindFunctorArguments.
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
			// Exactly two arguments: (a b) binds a to z112773 and b to m12774. Any other count
			// returns theEmptyStream, and evaluateRules then tries the catch-all rule.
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
