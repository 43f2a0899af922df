/*
 * Acts as a callable closure for the runtime. apply matches the arguments against pattern m12756,
 * and m15152 takes the head of that value. The first matcher accepts only a z112777 compound with
 * exactly two arguments and binds them to z112773 and m12774. On that match the frame is adjoined
 * and z115155 builds the result from z112773 and z114781. Otherwise the fallback m15156, which
 * ignores its expression, leads to Compound.nil, and Globals.FALSE is returned when both matchers
 * give the empty stream.
 */
using System;


using PARMS = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;																		
using Zenletia.Kablok.Runtime.evaluator.environments;

namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_MCI_GENERIC_PARMS_dwCallback : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public com_ms_win32_MCI_GENERIC_PARMS_dwCallback(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env)
		{ //Constructor
		}
		
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(PARMS args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals /*final*/ globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment nenv = null;
			// m15152 reads m12756 from the environment returned here, so the match must happen
			// before that call.
			nenv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env);
			return this.m15152(nenv, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m15152(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals /*final*/ globals)
		{
			// Only the head of the bound value is matched; any later elements are ignored.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp fexp = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable fexprs;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The shape check must come first; the fallback below accepts any expression, so
			// swapping the order would skip the z112777 test.
			if ((fexprs = this.m15154(fexp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{ //We found a match , check if we can add
				// The adjoined frame supplies the z112773 binding that z115155 looks up.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) fexprs.getHead());
				return this.z115155(env, globals);
			}
			else if ((fexprs = this.m15156(fexp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{ //We found a match , check if we can add
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) fexprs.getHead());
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
			
			//No single match, return nothing
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		
		/// <summary>
		/// Fallback matcher: returns cframe as given and reads none of its other parameters.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m15156(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals /*final*/ globals)
		{
			return cframe;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z115155(/*final*/ Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals /*final*/ globals)
		{
			// z112761 runs first, on the one-element list holding the value of z115145, with all
			// solutions forced; its result is discarded and only its effects matter.
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z115145).cross(PARMS.consFunc, PARMS.nil), null, globals).forceAllSolutions();
			// Builds z112763((z112779(z112773) z114781)): crossing with nil makes a one-element
			// list, and crossing onto (z114781) prepends the z112779 result.
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(PARMS.consFunc, PARMS.nil), null, globals).cross(PARMS.consFunc, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z114781.cross(PARMS.consFunc, PARMS.nil)), null, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m15154(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals /*final*/ globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp functor;
			// wfeFunctorCheckExpression returns null unless exp has functor z112777; the cdr, the
			// argument list, then goes to z115153.
			if ((functor = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null) return this.z115153(((PARMS)functor).cdr, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z115153(PARMS exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals /*final*/ globals)
		{
			// For z112777(p, q) the list (p q) has length 2, so z112773 is bound to p and m12774
			// to q; any other length gives the empty stream.
			if (exp.Length() == 2)
			{
				// Each addBinding result is reassigned, so the returned frame holds both bindings.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
}
