/*
 * Implements a callable closure built like the ptMinTrackSize mapping but ending its body with
 * xxxxx.m17828. apply binds args against m12756. m17824 then tries the functor clause m17826 on
 * the head of that value. m17826 delegates the two-argument check to z117825, which builds a frame
 * holding z112773 and m12774. A successful frame is adjoined to the environment before z117827
 * evaluates the result. A failed match falls back to z117829, giving Compound.nil, or
 * Globals.FALSE when the fallback also yields the empty stream.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;

namespace Zenletia.JLCA.Maps
{
	
	public class com_ms_win32_MINMAXINFO_ptReserved:Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public com_ms_win32_MINMAXINFO_ptReserved(Kablok.Runtime.evaluator.environments.Environment env):base(env)
		{
		}
		override public Kablok.Runtime.evaluator.streams.Flowable apply(Kablok.Runtime.parser.sexpressions.compounds.Compound args, Kablok.Runtime.evaluator.streams.Flowable exp, Kablok.Runtime.evaluator.Globals globals)
		{
			Kablok.Runtime.evaluator.environments.Environment a = null;
			// The environment returned here, not the closure's own env, is what every later step
			// reads from.
			a = Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env);
			return m17824(a, globals);
		}
		public Kablok.Runtime.evaluator.streams.Flowable m17824(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			// Takes the head of the value bound to m12756 as the expression to match.
			Kablok.Runtime.parser.sexpressions.Sexp a = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			Kablok.Runtime.evaluator.streams.Flowable b = null;
			Kablok.Runtime.evaluator.environments.Frame c = Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// c starts as the empty PairFrame, so the first clause builds its bindings from
			// nothing.
			if (Flowable.ReferenceEquals(b = m17826(a, c, env, globals), Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				if (Flowable.ReferenceEquals(b = z117829(a, Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals), Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					// Both clauses produced theEmptyStream, so the answer is Globals.FALSE.
					return Kablok.Runtime.evaluator.Globals.FALSE;
				}
				else
				{
					env = env.adjoin((Kablok.Runtime.evaluator.environments.Frame)((Kablok.Runtime.evaluator.streams.Flowable)b.getHead()));
					// Fallback path answers Compound.nil and never reaches z117827.
					return Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
				}
			}
			else
			{
				// Adjoining before calling z117827 is required; without it the lookup of z112773
				// in the body would not see the matched argument.
				env = env.adjoin((Kablok.Runtime.evaluator.environments.Frame)((Kablok.Runtime.evaluator.streams.Flowable)b.getHead()));
				return z117827(env, globals);
			}
		}
		public Kablok.Runtime.evaluator.streams.Flowable z117829(Kablok.Runtime.parser.sexpressions.Sexp expr, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			// Fallback clause: no bindings, returns the frame it was given.
			return cframe;
		}
		public Kablok.Runtime.evaluator.streams.Flowable m17826(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			// Fails unless exp carries functor z112777, in which case the checked form replaces
			// exp.
			if ((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null)
			{
				// Passes only the arguments after the functor to z117825.
				return z117825(((Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr, cframe, env, globals);
			}
			else
			{
				// Any other shape of expression is a failed match.
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Kablok.Runtime.evaluator.streams.Flowable z117825(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			// Requires exactly two arguments. A list (p q) passes; a one-element or three-element
			// list fails.
			if (exp.Length() == 2)
			{
				// For (p q), the first binding pairs z112773 with p; each addBinding result is
				// kept so the frame grows.
				cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding((Kablok.Runtime.evaluator.streams.Flowable) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773, (Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				// After stepping past p, the second binding pairs m12774 with q.
				cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding((Kablok.Runtime.evaluator.streams.Flowable) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, (Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				// Arity mismatch yields theEmptyStream, sending m17824 to z117829.
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Kablok.Runtime.evaluator.streams.Flowable z117827(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			// Calls the z112761 function on z117767, forcing all its solutions so it completes
			// before the next call; its value is dropped.
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z117767).cross((Kablok.Runtime.evaluator.streams.InternalFunction) Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Kablok.Runtime.evaluator.streams.Flowable) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
			// Then calls z112761 on m17768 the same way, keeping that order.
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m17768).cross((Kablok.Runtime.evaluator.streams.InternalFunction) Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Kablok.Runtime.evaluator.streams.Flowable) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
			// Returns z112763 applied to two items: z112779 applied to the value bound to z112773,
			// then the static xxxxx.m17828.
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross((Kablok.Runtime.evaluator.streams.InternalFunction) Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Kablok.Runtime.evaluator.streams.Flowable) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross((Kablok.Runtime.evaluator.streams.InternalFunction) Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m17828.cross((Kablok.Runtime.evaluator.streams.InternalFunction) Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Kablok.Runtime.evaluator.streams.Flowable) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
	}
}
